/*
 * On trigger entry, nearly freezes game time, shows the girl and the spotlight, then raises time
 * step by step and loads the level once time passes 0.9. Update works from the slowed and
 * recovering flags: it zooms the camera, mutes every audio source found in Awake once the view is
 * below 52, and destroys the girl past 0.36.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SlowMotionFade : MonoBehaviour {
    public GameObject girl;
    public Light Spotlight;
    public Camera cam;

    private bool slowed = false;
    private bool recovering = false;

    public int level;

    public AudioClip sound;
    //получение всех звуков
    private AudioSource[] AOAS;

    public virtual void Awake()
    {
        //Получение списка всех звуков
        AOAS = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
    }

    public IEnumerator OnTriggerEnter()
    {
        // At 0.02, the 0.1 s wait below lasts about 5 s of real time, because WaitForSeconds
        // counts scaled time.
        Time.timeScale = 0.02f;
        girl.active = true;
        Spotlight.enabled = true;
        slowed = true;
        yield return new WaitForSeconds(0.1f);
        recovering = true;
        audio.PlayOneShot(sound);
    }


    public IEnumerator IncreaseTimeScale()
    {
        // Each coroutine Update starts adds 0.01 at once, so time climbs one step per frame: going
        // from 0.02 to above 0.9 takes roughly 89 frames.
        Time.timeScale += 0.01f;
        yield return null;
    }

    public virtual void Update()
    {
        Debug.Log(Time.timeScale);

        if ((recovering == true) && Time.timeScale < 1)
        {
            StartCoroutine(IncreaseTimeScale());
        }

            if (slowed == true && Time.timeScale > 0.9f)
        {
        Application.LoadLevel(level);
        }

        if (slowed == true && recovering == false)
        {
            // Zoom runs only during the slow start before recovering is set, at 80 degrees
            // per scaled second.
            cam.fieldOfView -= Time.deltaTime * 80;
        }
        
        if (cam.fieldOfView < 52)
        {
			for (int i = 0; i < AOAS.Length; i++) {
                AOAS[i].enabled = false;
            }
        }

        if (slowed == true && Time.timeScale > 0.36)
        {
            Destroy(girl);
        }
    }
}

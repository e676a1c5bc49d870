/*
 * While the player is inside the trigger and the Torch2 light is on, counts Timer down. At 0 it
 * hides the rain, clears GameProgress.firstLevel2 and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class devochka : MonoBehaviour{
	
	public Transform target;
	public Transform myTrans;
    public bool Kill;
    public bool onTrigger;
    public float Timer;
    private bool text = false;
    public AudioSource source;
    public AudioClip sound;
    public GameObject rain;


    public devochka()
    {
        Timer = 3; //Время. через сколько проиграется анимация
    }
    
    public virtual void Awake()
	{
		myTrans = transform; // определяем трансформ

	}
	
    public virtual void Update()
    {
        if (Torch2.lightOn == true && onTrigger == true)
        {
            text = true;
            // Leaving the trigger only pauses this countdown, and entering again resets it to 3 s.
            if (Timer > 0) Timer -= Time.deltaTime;
            if (Timer < 0)
            {
                Timer = 0;
            }

            // Timer is clamped to exactly 0 above, which lets this equality test hold.
            if (Timer == 0)
            {
                rain.active=false;
                GameProgress.firstLevel2 = false;
                Destroy(gameObject);
            }
        }
        else
        {
            text = false;
        }
    
	}
    public virtual void OnTriggerEnter()
    {
        onTrigger = true;
        Timer = 3; //Время. через сколько проиграется анимация
        //сценарий
        source.clip = sound;
        source.Play();
    }
    public virtual void OnTriggerExit()
    {
        onTrigger = false;
    }
}

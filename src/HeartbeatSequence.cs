/*
 * Plays four clips in turn on one source when something enters the trigger, while a second heart
 * source fades in beneath them. The coroutine sets the fade flags and Update moves the heart
 * volume from them each frame. Four seconds after the fade-out starts, the coroutine mutes the
 * heart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HeartbeatSequence : MonoBehaviour {
    public AudioClip sound1;
    public AudioClip sound2;
    public AudioClip sound3;
    public AudioClip sound4;
    public AudioSource source;
    public AudioSource heart;
    private bool fadeIn= false;
    private bool fadeOut = false;

    /// <summary>
    /// WaitForSeconds counts scaled time, so the run takes 2.5 + 2.5 + 3 + 7 + 4 + 4 = 23 s at
    /// normal time scale.
    /// </summary>
    public IEnumerator OnTriggerEnter()
    {
        fadeIn = true;
        heart.mute = false;
        heart.volume = 0;
        source.enabled = true;
        yield return new WaitForSeconds(2.5f);

        source.audio.clip = sound1;
        source.audio.Play();
        yield return new WaitForSeconds(2.5f);
        source.audio.Stop();

        source.audio.clip = sound2;
        source.audio.Play();
        yield return new WaitForSeconds(3f);
        source.audio.Stop();

        source.audio.clip = sound3;
        source.audio.Play();
        yield return new WaitForSeconds(7f);
        source.audio.Stop();

        source.audio.clip = sound4;
        source.audio.Play();
        yield return new WaitForSeconds(4f);
        // The source is switched off once sound4 has had its 4 s.
        source.enabled = false;

        fadeOut = true;
        fadeIn = false;
        yield return new WaitForSeconds(4f);
        heart.mute = true;
    }

    public virtual void Update()
    {
        // The volume rises 0.5 per second, so from 0 it passes 0.3 after about 0.6 s. The test
        // runs before the add, so the volume can end slightly above 0.3.
        if (fadeIn && heart.volume < 0.3f) heart.volume += Time.deltaTime / 2;
        // Once fadeOut is set, fadeIn is cleared and the heartbeat fades out at 0.5 per second.
        if (fadeOut && heart.volume > 0) heart.volume -= Time.deltaTime / 2;
    }
}

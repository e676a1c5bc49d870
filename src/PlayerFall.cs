/*
 * Each trigger entry flips SoundEnabled, so starting from true, only the second, fourth and later
 * even entries play sound after DelayTime seconds.
 */
using UnityEngine;
using System.Collections;

public class PlayerFall : MonoBehaviour {
 public AudioClip sound;
 public AudioSource source;
 public float DelayTime;
 public bool SoundEnabled=true;

	public IEnumerator OnTriggerEnter () {
	SoundEnabled=!SoundEnabled;
	if(SoundEnabled) 
	{
	yield return new WaitForSeconds(DelayTime);
	source.audio.clip=sound;
	source.audio.Play();
    }
}
}

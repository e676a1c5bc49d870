/*
 * While something stays in the trigger, the clip plays and spot uses Lightbulb in place of Torch;
 * leaving the trigger restores Torch and stops the sound.
 */
using UnityEngine;
[System.Serializable]
public class scrBoy : MonoBehaviour {
	public GameObject spot;
	public AudioClip sound;
	public AudioSource source;
	
	public void OnTriggerEnter (){
		source.clip = sound;
		source.Play();
		spot.GetComponent<Lightbulb>().enabled = true;
		spot.GetComponent<Torch>().enabled = false;
	}
	
	public void OnTriggerExit (){
		spot.GetComponent<Lightbulb>().enabled = false;
		spot.GetComponent<Torch>().enabled = true;
		source.Stop();
	}
}

/*
 * Plays hh through source on the first trigger entry only; vkl blocks repeats.
 */
using UnityEngine;
[System.Serializable]
public class sound : MonoBehaviour {
	public AudioClip hh;
	public AudioSource source;
	bool vkl;
	
	public void OnTriggerEnter (){
		if (vkl == false){
			source.audio.clip = hh;
			source.audio.Play();
			vkl = true;
		}
	}
}

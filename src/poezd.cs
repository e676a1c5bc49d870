using UnityEngine;
using System.Collections;
[System.Serializable]
public class poezd: MonoBehaviour { 
	public GameObject he;
	public AnimationClip clip;
	public AudioSource source;
	public AudioClip sound;
	public AudioClip ds;
	public GameObject door1;
	public GameObject door2;
	public AnimationClip anim1;
	public AnimationClip anim2;
	
	private bool arrived;
	private bool on;
	public GameObject col1;
	public GameObject col2;
	/// <summary>
	/// The arrival runs only once: arrived is set as it starts, so a second entry during the
	/// 10-second wait does nothing.
	/// </summary>
	public IEnumerator OnTriggerEnter (){
		if(!arrived) {
			arrived=true;
			on = true;
			he.animation.clip = clip;
			he.animation.Play();
			source.audio.PlayOneShot(sound);
			yield return new WaitForSeconds (10);
			door1.animation.clip = anim1;
			door1.animation.Play();
			door2.animation.clip = anim2;
			door2.animation.Play();
			door1.audio.PlayOneShot(ds);
			// Doors open after the 10-second arrival; col1 is switched off and col2 on so the way
			// into the train changes with them.
			col2.active = true;
			col1.active = false;
		}
	}
	
	public void Update (){
		if (on) {
			// Fades the source up by 1/3 per second while it is below 0.8, so from silence it
			// takes about 2.4 seconds.
			if (source.audio.volume < 0.8f ) source.audio.volume += Time.deltaTime/3;
		}
	}
}

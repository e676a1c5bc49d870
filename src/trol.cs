/*
 * Entering the trigger shows note and note2 and runs aPlay. Light t flickers for 1 second, then
 * the animation and sound play, Flicker stops, and t takes color c. The played flag limits that to
 * once, but every call schedules this object's destruction after 5 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class trol : MonoBehaviour {
	public GameObject note;
	public GameObject note2;
	public AnimationClip anim;
	public GameObject  animTrigger;
	public AudioClip sound;
	public AudioSource source;
	public Light t;
	private bool played;
	public Color c;
	public trol (){
		// Color takes 0 to 1 components: a pale blue of 218, 218, 255 out of 255.
		c = new Color (218/255f,218/255f,1);
	}
	public void Awake (){
		note.active = false;
		note2.active = false;
	}
	
	public void OnTriggerEnter (){
		StartCoroutine(aPlay());
		note.active = true;
		note2.active = true;
	}
	
	public IEnumerator aPlay (){ 
		if(played ==  false) {
			t.GetComponent<Flicker>().enabled = true;
			yield return new WaitForSeconds (1);
			animTrigger.animation.clip = anim;
			animTrigger.animation.Play();
			source.audio.clip = sound;
			source.audio.Play();
			t.GetComponent<Flicker>().enabled = false;
			t.color = c;
			played = true;
		}
		Destroy(gameObject, 5);
	}
}

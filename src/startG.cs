/*
 * Opening sequence. Awake starts with a heavy blur and light intensity 0. Start freezes
 * Player_move for 36 seconds, and the heart source plays at pitch 0.7 for the first 12 of them.
 * Update fades the blur out while raising the light. When the blur spread reaches zero, the
 * animation plays once and BlurEffect is turned off.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class startG : MonoBehaviour {
	private float blur_iter;
	public GameObject script;
	private bool go;
	
	public AudioSource heart;
	private bool h;
	public AnimationClip anim;
	public GameObject obj;
	private bool play;
	public Light _Light;
	public startG (){
		blur_iter = 2f;
	}
	
	public void Awake (){
		script.GetComponent<BlurEffect>().blurSpread = 2;
		script.GetComponent<BlurEffect>().iterations = 25;
		_Light.intensity = 0;
		
		heart.mute = false;
		heart.pitch = 0.7f;
		
	}
	public IEnumerator Start (){
		obj.GetComponent<Player_move>().enabled = false;
		yield return new WaitForSeconds (12);
		heart.mute = true;
		heart.pitch = 1;
		yield return new WaitForSeconds (24);
		obj.GetComponent<Player_move>().enabled = true;
	}
	
	public void Update (){
		if(!go){
			if (blur_iter > 0 ) {
				// Starting from 2 and falling by a fifth per second, the spread reaches 0 after
				// about 10 seconds; the light reaches 1 in about 5.
				blur_iter -= Time.deltaTime/5;
				script.GetComponent<BlurEffect>().blurSpread = blur_iter;
			}
			if (_Light.intensity < 1) _Light.intensity = _Light.intensity + Time.deltaTime * 0.2f;
			if (script.GetComponent<BlurEffect>().blurSpread <= 0) {
				script.GetComponent<BlurEffect>().iterations = 2;			
				go = true;
				script.GetComponent<BlurEffect>().blurSpread = 0;
			}
		}
		else{
			if (play == false){
				obj.animation.clip = anim;
				obj.animation.Play();
				play=true;
			}
			script.GetComponent<BlurEffect>().enabled = false;
		}
		Debug.Log(script.GetComponent<BlurEffect>().blurSpread);
	}
}

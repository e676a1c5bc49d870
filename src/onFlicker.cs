/*
 * Trigger scripts that drive the Flicker component on a spot object. While Flicker is enabled and
 * draining has not begun, Update raises Flicker.i by a sixth per second up to 2; once draining
 * starts, it lowers i by one per second. onFlicker runs a fixed dark interval that also clears
 * config.Up_spot. onFlickerG acts only while Events.eventScene2Generator is set, and drains once
 * the static flickerDone turns true. onScript flips an echo filter on each entry.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class onFlicker : MonoBehaviour {
	public GameObject spot;
	private bool draining;
	public IEnumerator OnTriggerEnter (){
		spot.GetComponent<Flicker>().enabled = true;
		// Timeline: 10 seconds of flicker, 6 seconds with the light off, then 6 more seconds
		// before Flicker is disabled.
		yield return new WaitForSeconds (10);
		spot.GetComponent<Light>().enabled = false;
		config.Up_spot = false;
		audio.Play();
		yield return new WaitForSeconds (6);
		// From here Update stops raising Flicker.i and drains it instead; draining is never reset.
		draining = true;
		spot.GetComponent<Light>().enabled = true;
		config.Up_spot = true;
		yield return new WaitForSeconds (6);
		spot.GetComponent<Flicker>().enabled = false;
	}				
	public void Update (){
		if (spot.GetComponent<Flicker>().enabled ==  true && spot.GetComponent<Flicker>().i <  2 && draining  == false) spot.GetComponent<Flicker>().i += Time.deltaTime/6;			
		if (draining == true && spot.GetComponent<Flicker>().i > 0) spot.GetComponent<Flicker>().i -= Time.deltaTime;
    }
}
[System.Serializable]
public class onFlickerG : MonoBehaviour {
	public GameObject spot;
	public static bool flickerDone;
	public IEnumerator OnTriggerEnter (){
		if (Events.eventScene2Generator) {
			spot.GetComponent<Flicker>().enabled = true;
			yield return new WaitForSeconds (5);
			spot.GetComponent<Light>().enabled = false;
		}
	}
	public void TurnOnLight (){
		spot.GetComponent<Light>().enabled= true;
	}
	
	public void Update () {
		if (spot.GetComponent<Flicker>().enabled ==  true && spot.GetComponent<Flicker>().i <  2 && flickerDone  == false) spot.GetComponent<Flicker>().i += Time.deltaTime/6;
		
		if (flickerDone == true && spot.GetComponent<Flicker>().i > 0) {
			spot.GetComponent<Flicker>().i -= Time.deltaTime;
			TurnOnLight();
		}
		// Once i reaches 0, the trigger object is destroyed, so the sequence cannot repeat.
		if (flickerDone == true && spot.GetComponent<Flicker>().i <= 0) {
			spot.GetComponent<Flicker>().enabled = false;
			Destroy(gameObject);
		}			
    }
}
[System.Serializable]
public class onScript : MonoBehaviour {
	public GameObject target;
	private bool b;
	public onScript (){
		b = true;
	}
	
	public void OnTriggerEnter (){
		if (target.GetComponent<AudioEchoFilter>().enabled ==  true) target.GetComponent<AudioEchoFilter>().enabled = false;
		else target.GetComponent<AudioEchoFilter>().enabled = true;
	}
}

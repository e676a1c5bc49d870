/*
 * Entering a collider tagged onWater thickens and tints the fog, enables BlurEffect on blurScript,
 * unmutes sound and heart, and sets the static isUW that StatsUW reads. Leaving that collider
 * restores the surface settings. Entering an EditorOnly-tagged collider instead plays the ducking
 * clip, then the surfacing clip 4.5 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UnderWater : MonoBehaviour
{
	public static bool isUW;
	
	public Color fog = new Color(6, 6, 6);
	public Color fogUW = new Color(0, 4, 3);
	public GameObject blurScript;
	
	public AudioSource sound;
	public AudioSource heart;
	public AudioSource Players;
	
	public AudioClip ducking;
	public AudioClip surfacing;
	
    public virtual void Start () {
		// isUW is static and keeps its value across scene loads, so it is reset here along with
		// the surface fog.
		isUW = false;
		RenderSettings.fogColor = fog;
		RenderSettings.fogDensity = 0.05f;
	}
	
    public virtual void OnTriggerEnter (Collider other) {
		if (other.collider.CompareTag("onWater")){
			RenderSettings.fogColor = fogUW;
			RenderSettings.fogDensity = 0.5f;
			blurScript.GetComponent<BlurEffect>().enabled = true;
			blurScript.GetComponent<BlurEffect>().iterations = 1;
			sound.mute = false;
			heart.mute = false;
			isUW = true;
		}
		if (other.collider.CompareTag("EditorOnly"))
			StartCoroutine(water());
	}
	
    public virtual void OnTriggerExit (Collider other) {
		if (other.collider.CompareTag("onWater")){
			RenderSettings.fogColor = fog;
			RenderSettings.fogDensity = 0.05f;
			blurScript.GetComponent<BlurEffect>().enabled = false;
			sound.mute = true;
			heart.mute = true;
			isUW = false;
		}
	}
	
    public virtual IEnumerator water () {
		yield return new WaitForSeconds (1);
		Players.audio.clip = ducking;
		Players.audio.Play();
		yield return new WaitForSeconds (4.5f);
		Players.audio.Stop();
		Players.audio.clip = surfacing;
		Players.audio.Play();
	}
}

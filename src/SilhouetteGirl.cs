/*
 * One-shot scripted scare. On the first trigger entry, offLight plays a sound on each of eight
 * lights and removes them one by one. It then plays the main sound and a breathing clip, and sets
 * Events.eventScene2tp, which TransformPosition waits on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SilhouetteGirl : MonoBehaviour
{
	public AudioClip sound;
	public AudioSource source;
	public AudioSource eff;
	public AudioClip breath;
	public AudioClip aLight;
	public Light[] ofLight;
	private int i;
	private bool started;
	
	public SilhouetteGirl () {}
	
	
    public virtual void OnTriggerEnter () {
    	// The sequence runs once; it destroys the lights, so a second run would find none.
    	if(!started){
    		started = true;
    		StartCoroutine(offLight());
    	}
	}
	
    public virtual IEnumerator offLight () {
		// The loop is fixed at eight, so ofLight needs at least eight entries; each light takes
		// one second, eight seconds in all before the five-second pause.
		for(i=0; i<8; i=i+1){
			ofLight[i].audio.clip = aLight;
			ofLight[i].audio.Play();
			yield return new WaitForSeconds (0.5f);
			// Destroy removes only the Light component, and only at frame end, so the Stop on its
			// object's audio just below still runs.
			Destroy (ofLight[i]);
			ofLight[i].audio.Stop();
			yield return new WaitForSeconds (0.5f);
		}
		
		yield return new WaitForSeconds (5);
		source.clip = sound;
		source.Play();
		yield return new WaitForSeconds (2);
		
		eff.audio.clip = breath;
		eff.audio.Play();
		Events.eventScene2tp = true;
	}
}

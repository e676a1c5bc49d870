using UnityEngine;

[System.Serializable]
public class SoundZone : MonoBehaviour
{
	public AudioClip sound;
	public AudioSource source;
	
	public SoundZone () {}
	
	
    public virtual void OnTriggerEnter (Collider tr) {
    	// Plays on entry while Up_spot is false, or during the generator event until the flicker
    	// is done.
    	if(config.Up_spot == false){
		   source.clip = sound;
		   source.Play();
		}
		if(onFlickerG.flickerDone == false && Events.eventScene2Generator){
		   source.clip = sound;
		   source.Play();
		}
	}
    public virtual void OnTriggerExit () {
		source.Stop();
	}
	
    /// <summary>
    /// Update keeps the source looping while Up_spot is false, overriding OnTriggerExit's stop, and
    /// spares the generator event's sound until the flicker is done.
    /// </summary>
    public virtual void Update () {
    	if(config.Up_spot == false){
    		if(!source.isPlaying) source.Play();
    	}
    	else if(!Events.eventScene2Generator) source.Stop();
    	if(onFlickerG.flickerDone) source.Stop();
    }
}

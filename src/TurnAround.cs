/*
 * Plays turnClip on each trigger entry, but only after Use was pressed at some point following an
 * earlier entry; neither flag is ever reset.
 */
using UnityEngine;

[System.Serializable]
public class TurnAround : MonoBehaviour
{
	public AudioSource soundSource;
	public AudioClip turnClip;
	private bool entered;
	private bool usePressed;
	
	public TurnAround () {}
    
    public virtual void OnTriggerEnter () {
    	entered = true;
		if(usePressed) soundSource.audio.PlayOneShot(turnClip);    	
    }
    
    public virtual void Update () {
    	if(entered && Input.GetButtonDown("Use")) usePressed = true;
    }
}

using UnityEngine;

[System.Serializable]
public class TurnAround : MonoBehaviour
{
	public AudioSource soundSource;
	public AudioClip turnClip;
	private bool t;
	private bool b;
	
	public TurnAround () {}
    
    public virtual void OnTriggerEnter () {
    	// The sound plays only on an entry after Use was pressed while already inside once.
    	t = true;
		if(b) soundSource.audio.PlayOneShot(turnClip);    	
    }
    
    public virtual void Update () {
    	if(t && Input.GetButtonDown("Use")) b = true;
    }
}

/*
 * Teleport sequence that runs only after Events.eventScene2tp is set. On entry it enables
 * SunShafts on myCam and plays gudok's clip after one second. About 1.5 seconds after that it
 * moves the player to (x, y, z) and lights alight, then after five more seconds removes SunShafts.
 * Until the sequence runs, Awake keeps the shafts and lights off.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TransformPosition : MonoBehaviour
{
	private bool onTrigger;
	public GameObject player;
    public GameObject myCam;
	public AnimationClip Anima;
	public Light[] alight;
	public float x;
	public float y;
	public float z;
	public AudioSource gudok;
	public AudioClip aClip;
	
	public TransformPosition () {}
	
	
    public virtual void Awake () {
		myCam.GetComponent<SunShafts>().enabled = false;
		for(int i = 0; i < alight.Length; i++) alight[i].enabled = false;
	}
	
    public virtual IEnumerator OnTriggerEnter () {
		if(Events.eventScene2tp){
    		myCam.GetComponent<SunShafts>().enabled = true;
    		onTrigger = true;
        	yield return new WaitForSeconds (1);
			gudok.audio.clip = aClip;
			gudok.audio.Play();
			yield return new WaitForSeconds (1.5f);
        	player.transform.position = new Vector3(x,y,z);
        	onLight();
			yield return new WaitForSeconds (5);
			dropCom();
    	}	
		
	}
	
    public virtual void Update () {
    	// At 1/3.5 per second the radius can gain about 2.1 over the sequence's 7.5 seconds, and
    	// it stops growing once it reaches 2.
    	if(onTrigger == true && myCam.GetComponent<SunShafts>().sunShaftBlurRadius < 2) myCam.GetComponent<SunShafts>().sunShaftBlurRadius += (Time.deltaTime / 3.5f);
   	}
	
    public virtual void dropCom () {
		// Removes the sun shafts that the sequence switched on from myCam and ends the sequence.
		Destroy (myCam.GetComponent(typeof(SunShafts)));	
		onTrigger = false;
	}
	
    public virtual void onLight () {
		for(int i = 0; i < alight.Length; i++) alight[i].enabled = true;
	}
}

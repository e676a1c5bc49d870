/*
 * Pressing Use on this object, with name_hit_raycast equal to its name and available_v set, opens
 * the valve if ValveUp has set config.Up_valve. Opening activates go1 and go2 and destroys border;
 * otherwise Language.sValve shows for three seconds. border's renderer stays hidden until
 * Events.eventScene2Generator.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ValveControl : MonoBehaviour
{
	public static bool available_v;
	public static object name_hit_raycast;
	private bool text;
	public GameObject go1;
	public GameObject go2;
	public GameObject border;
	
	static ValveControl () {}
	
	public ValveControl () {}
	
	
    public virtual void Awake () {
    	border.GetComponent<MeshRenderer>().enabled = false;
    }
	public virtual IEnumerator ShowLockedMessage () {
		text = true;
		yield return new WaitForSeconds(3);
		text = false;
	}
    public virtual void Update () {
    	if(Input.GetButtonDown("Use") == true && object.Equals(name_hit_raycast, gameObject.name) && available_v == true){ 
			if(config.Up_valve == true) OpenValve();
			else StartCoroutine(ShowLockedMessage());
    	}
    	// Testing border keeps this from touching it after OpenValve destroys it, since a
    	// destroyed Unity object compares as false.
    	if(Events.eventScene2Generator && border){
    		border.GetComponent<MeshRenderer>().enabled = true;
    	}
    }
    
    public virtual void OpenValve () {
		go1.active = true;
		go2.active = true;
		Destroy(border);
    }
	
    public virtual void OnGUI () {
		if(text) GUI.Label (new Rect (Screen.width/2, (Screen.height/3)*2, 200, 50), Language.sValve);
	}
}

/*
 * Locked-door interaction that starts the girl sequence. Pressing Use while name_hit_raycast
 * equals this object's name and available_doorB is set plays a sound and shows a "door locked"
 * label for three seconds. It then sets onClickDoor, which StepPoint checks. The static p1 and p2
 * flags held here are set by StepPoint and SPointTwo in that order.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StepGirl : MonoBehaviour
{
	public static bool available_doorB;
	public static object name_hit_raycast;
	private bool text;
	public static bool p1;
	public static bool p2;
	public AudioClip sound;
	public static bool onClickDoor;
	
	static StepGirl () {}
	
	public StepGirl () {}
	

    public virtual IEnumerator ShowLockedDoor () {
		audio.PlayOneShot(sound);
		text = true;
		yield return new WaitForSeconds (3);
		text = false;
	}
	
    public virtual void Update () {
    	// Once onClickDoor is true, later Use presses on the door do nothing.
    	if(Input.GetButtonDown("Use") == true && object.Equals(name_hit_raycast, gameObject.name) && available_doorB == true && onClickDoor == false){
    	    StartCoroutine(ShowLockedDoor());
    		onClickDoor = true;
    	}
    }
	
    public virtual void OnGUI () {
		if(text == true){
		    // Each label is centred by offsetting half its width: 50 of 100 for the shorter
		    // Russian text, 70 of 140 for English.
		    if(Language.thisLanguage == "Ru") GUI.Label (new Rect ((Screen.width/2) - 50, Screen.height - 200, 100, 30), "Дверь закрыта");
		    else GUI.Label (new Rect ((Screen.width/2) - 70, Screen.height - 200, 140, 30), "The door is locked");
		}
    }
}

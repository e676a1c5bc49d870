/*
 * When backLevel and GameProgress.startLevel2 are both true, moves play to (x, y, z), swaps spot's
 * Torch for Torch2 and hides flash. It then clears backLevel, so this runs once until startL sets
 * it again.
 */
using UnityEngine;
[System.Serializable]
public class player : MonoBehaviour {
	public static bool backLevel=true;
	public GameObject play;
	public GameObject flash;
	public GameObject spot;
	public float x;
	public float y;
	public float z;
	public void Update (){
		if(backLevel == true && GameProgress.startLevel2== true){
			play.transform.position = new Vector3(x, y, z);
			spot.GetComponent<Torch2>().enabled = true;
			spot.GetComponent<Torch>().enabled = false;
			flash.active = false;
			backLevel=false;
		}
	}
}

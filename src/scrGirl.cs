/*
 * The first trigger entry swaps spot from Torch to Lightbulb; the static lightsOn then blocks
 * repeats in every instance.
 */
using UnityEngine;
[System.Serializable]
public class scrGirl : MonoBehaviour {
	public GameObject spot;
	static public bool lightsOn;

	public void OnTriggerEnter (){
		if (lightsOn == false){
			spot.GetComponent<Lightbulb>().enabled = true;
			spot.GetComponent<Torch>().enabled = false;
			lightsOn = true;
		}
	}
}

/*
 * While inside the trigger, tEnter is true and Player_move.speed is 0.7; exiting restores 1.
 */
using UnityEngine;

public class OnMine : MonoBehaviour {
	public static bool tEnter=false;

	public void OnTriggerEnter () {
		tEnter= true;
		Player_move.speed = 0.7f;
	}

	public void OnTriggerExit () {
		tEnter= false;
		Player_move.speed = 1;
	}
}

/*
 * Entering the trigger sets both flags that player.Update checks before it moves the player.
 */
using UnityEngine;
[System.Serializable]
public class startL : MonoBehaviour {
	public void OnTriggerEnter (){
		GameProgress.startLevel2=true;
		player.backLevel=true;
	}
}

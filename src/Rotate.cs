/*
 * Each time something enters this trigger, flips the player's facing between yaw 0 and yaw 180.
 */
using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour
{
	public GameObject player;
	public Rotate () {}
	

    public virtual void OnTriggerEnter () {
		// A yaw near 0, such as 30 or 350, becomes 180; a yaw near 180, such as 170, becomes 0.
		if(player.transform.eulerAngles.y <= 100 || player.transform.eulerAngles.y >= 250){		  
			player.transform.rotation = Quaternion.Euler (0, 180, 0);
		}
		else {
			player.transform.rotation = Quaternion.Euler (0, 0, 0);
		}
	}
}

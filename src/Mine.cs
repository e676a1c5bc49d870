/*
 * Plays anima on player when Use is pressed while name_hit_raycast equals this object's name and
 * available_Mine is true.
 */
using UnityEngine;

public class Mine :MonoBehaviour {

	public GameObject player;

	//анимация
	public AnimationClip anima;
	public static bool available_Mine = false;
	public static object name_hit_raycast;

	public void Update ()
	 {
		if (Input.GetButtonDown("Use"))
			if(Equals(name_hit_raycast, this.gameObject.name) && available_Mine) {
					Go();
			}
	 }

	public void Go ()
	 {
	  player.animation.clip=anima;
	  player.animation.Play();
	 }
}

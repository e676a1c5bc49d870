using UnityEngine;

public class NextLevel : MonoBehaviour {

    public int level = 3;
public static	bool available_lvl = false;
	public static object name_hit_raycast;
	//функция триггера
	public void OnTriggerEnter () {
		// Any collider entering loads scene index level, which defaults to 3.
		Application.LoadLevel(level);
	}
	// Use while aimed at this object, as handler_objects gives it, asks for the same level.
	public void Update () {
		if (Input.GetButtonDown("Use") && object.Equals(name_hit_raycast, gameObject.name) && available_lvl) {
			Application.LoadLevel(level);
		}
	}
}

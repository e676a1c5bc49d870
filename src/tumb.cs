/*
 * Four wall switches that share one scheme. On a "Use" press, each instance compares its class's
 * static name_hit_raycast with its own object name. If they match and that class's available flag
 * is true, it toggles its flag in config: an on switch plays OffClip and turns off, an off switch
 * plays OnClip and turns on, and a sound plays either way. When a toggle leaves t_one through
 * t_four all true, Events.eventScene2Generator is set, which onFlickerG waits for. Turning a
 * switch off afterwards does not clear that flag.
 */
using UnityEngine;
[System.Serializable]
public class SwitchOne : MonoBehaviour {
	/// <summary>
	/// These fields are static, so one value serves every SwitchOne instance; SwitchTwo to
	/// SwitchFour each keep their own copies.
	/// </summary>
	static public bool available_g1;
	static public object  name_hit_raycast;
	public GameObject tumb;
	public AnimationClip OffClip;
	public AnimationClip OnClip;
	public void ToggleSwitchOne (){
		if (config.t_one){
			tumb.animation.clip = OffClip;
			tumb.animation.Play();
			config.t_one = false;
			audio.Play();
		} else {
			tumb.animation.clip = OnClip;
			tumb.animation.Play();
			config.t_one = true;
			audio.Play();
		}
		// A toggle that leaves all four switches on starts the generator.
		if (config.t_one && config.t_two && config.t_three && config.t_four) Events.eventScene2Generator = true;
	}
	/// <summary>
	/// Only the frame in which the button goes down counts, so holding Use toggles the switch once.
	/// </summary>
	public void Update (){
		if (Input.GetButtonDown ("Use")){
			// object.Equals falls back to the stored object's own Equals, so a string matches by
			// content; a null name_hit_raycast never matches.
			if (object.Equals(name_hit_raycast, gameObject.name))
				if (available_g1 == true) ToggleSwitchOne();
		} 			
	}
}
[System.Serializable]
public class SwitchTwo : MonoBehaviour {
	static public bool available_g2;
	static public object  name_hit_raycast;

	public GameObject tumb;
	public AnimationClip OffClip;
	public AnimationClip OnClip;
	public void ToggleSwitchTwo (){
		if (config.t_two){
			tumb.animation.clip = OffClip;
			tumb.animation.Play();
			config.t_two = false;
			audio.Play();
		}
		else{
			tumb.animation.clip = OnClip;
			tumb.animation.Play();
			config.t_two = true;
			audio.Play();
		}
		// Any of the four toggles can complete the set, so each class repeats this check.
		if (config.t_one && config.t_two && config.t_three && config.t_four) Events.eventScene2Generator = true;
	}
	public void Update (){
		if (Input.GetButtonDown ("Use")){
			if (object.Equals(name_hit_raycast, gameObject.name))
				if (available_g2 == true) ToggleSwitchTwo();
		} 			
	}
}
[System.Serializable]
public class SwitchThree : MonoBehaviour {
	static public bool available_g3;
	static public object  name_hit_raycast;
	public GameObject tumb;
	public AnimationClip OffClip;
	public AnimationClip OnClip;
	public void ToggleSwitchThree (){
		if (config.t_three){
			tumb.animation.clip = OffClip;
			tumb.animation.Play();
			config.t_three = false;
			audio.Play();
		}
		else {
			tumb.animation.clip = OnClip;
			tumb.animation.Play();
			config.t_three = true;
			audio.Play();
		}
		if (config.t_one && config.t_two && config.t_three && config.t_four) Events.eventScene2Generator = true;
	}
	public void Update (){
		if (Input.GetButtonDown ("Use")){
			if (object.Equals(name_hit_raycast, gameObject.name))
				if (available_g3 == true) ToggleSwitchThree();
		} 			
	}
}
[System.Serializable]
public class SwitchFour : MonoBehaviour {
	static public bool available_g4;
	static public object  name_hit_raycast;
	public GameObject tumb;
	public AnimationClip OffClip;
	public AnimationClip OnClip;
	public void ToggleSwitchFour (){
		if (config.t_four){
			tumb.animation.clip = OffClip;
			tumb.animation.Play();
			config.t_four = false;
			audio.Play();
		} else {
			tumb.animation.clip = OnClip;
			tumb.animation.Play();
			config.t_four = true;
			audio.Play();
		}
		if (config.t_one && config.t_two && config.t_three && config.t_four) Events.eventScene2Generator = true;
	}
	public void Update (){
		if (Input.GetButtonDown ("Use")){
			if (object.Equals(name_hit_raycast, gameObject.name))
				if (available_g4 == true) ToggleSwitchFour();
		} 			
	}
}

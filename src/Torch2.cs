/*
 * Flashlight driven by GameProgress.charge and num_battery. Toggling does not wait for
 * config.Up_spot, and the battery count shows whenever any batteries remain. Check is static here,
 * like lightOn, so every Torch2 instance shares both flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Torch2 : MonoBehaviour
{
	private int num_max_battery = 10;
	private int max_charge = 1;
	/// <summary>
	/// Charge is kept between 0 and 1, and that value is set directly as torch.intensity each frame
	/// no toggle is pending.
	/// </summary>
	private int min_charge = 0;
	
	public Light torch;
	public AudioClip sound_on;
	public AudioClip sound_off;
	public AudioSource audioSource;
	
	/// <summary>
	/// Set for the 0.05-second toggle delay and during a reload with the light lit, so Torch
	/// presses are ignored meanwhile.
	/// </summary>
	public static bool Check = false;
	public static bool lightOn = false;
	
	private bool Use_battery = false;
	
	static Torch2 () {}
	
	
    public virtual void Start () {
		torch.enabled = false;
	}
	
    public virtual void Update () {
		if(Check == false){
			torch.intensity = GameProgress.charge;
			if(Input.GetButtonDown("Torch") && !(GameProgress.charge <= min_charge)) {
				// Since torchOn yields before lightOn changes, the check on the next line still
				// sees false and torchOff is not started as well.
				if(lightOn == false) StartCoroutine(torchOn());
				if(lightOn == true) StartCoroutine(torchOff());
			}
		}
		if(Input.GetButtonDown("battery") && Use_battery == false && GameProgress.num_battery > 0 && !(GameProgress.charge >= max_charge)){
			StartCoroutine(torch_use_batt());
			Use_battery = true;
		}
		// One frame's drain may push charge just under zero; it is pulled back to 0 and the light
		// is switched off.
		if(GameProgress.charge < min_charge){
			GameProgress.charge = min_charge;
			torch.enabled = false;
			lightOn = false;
		}
		if(GameProgress.charge > max_charge) GameProgress.charge = max_charge;
		if(lightOn == true && !(GameProgress.charge <= min_charge)){
			// For example, at 60 frames per second each frame removes about 0.0000556, adding up
			// to 1/300 per second and 300 seconds from full.
			GameProgress.charge = GameProgress.charge - Time.deltaTime / 300;
			Debug.Log(GameProgress.charge);
		}
	}
	
    public virtual IEnumerator torchOn () {
		Check = true;
		yield return new WaitForSeconds (0.05f);
		audioSource.clip = sound_on;
		audioSource.Play();
		torch.enabled = true;
		lightOn = true;
		Check = false;
	}
	
    public virtual IEnumerator torchOff () {
		Check = true;
		yield return new WaitForSeconds (0.05f);
		audioSource.clip = sound_off;
		audioSource.Play();
		torch.enabled = false;
		lightOn = false;
		Check = false;
	}
	
    public virtual IEnumerator torch_use_batt () {
    	if(GameProgress.num_battery > 0){
			// With the light off, only the two-second wait, one battery and a refill to 1 happen,
			// with no sounds.
			if(torch.enabled == false && lightOn == false){
				yield return new WaitForSeconds (2);
				GameProgress.num_battery -= 1;
				GameProgress.charge = max_charge;
				Use_battery = false;
			}
    		else if(torch.enabled == true && lightOn == true){
    			Check = true;
				yield return new WaitForSeconds (0.05f);
				audioSource.clip = sound_off;
				audioSource.Play();
				torch.enabled = false;
				lightOn = false;
				yield return new WaitForSeconds (2);
				GameProgress.num_battery -= 1;
				GameProgress.charge = max_charge;
				audioSource.clip = sound_on;
				audioSource.Play();
				torch.enabled = true;
				lightOn = true;
				Check = false;
				Use_battery = false;
    		}
    	}
	}
	
    public virtual void OnGUI () {
		if(GameProgress.num_battery > 0) GUI.Label (new Rect (50, 20, 300, 40), "Батарейки: "+GameProgress.num_battery);
		// The hint shows once charge is under 0.2, roughly the last minute of light at this drain
		// rate.
		if(GameProgress.charge < 0.2f) GUI.Label (new Rect (Screen.width/2, Screen.height/2 + (Screen.height/3), 300, 30), "Enter B"); 
	}
	
}

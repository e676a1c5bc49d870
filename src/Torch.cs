/*
 * Flashlight whose charge lives in GameProgress. Once config.Up_spot is set, the Torch button
 * toggles the light after a short delay. The light's intensity follows GameProgress.charge, which
 * drains while the light is on. The battery button spends one GameProgress.num_battery to refill
 * the charge after two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Torch : MonoBehaviour
{
	private int num_max_battery = 10;
	/// <summary>
	/// Charge runs from min_charge 0 to max_charge 1 and is used directly as the light's intensity.
	/// </summary>
	private int max_charge = 1;
	private int min_charge = 0;
	
	public Light torch;
	public AudioClip sound_on;
	public AudioClip sound_off;
	public AudioSource audioSource;
	
	/// <summary>
	/// Check is true while a toggle or a lit reload is under way and blocks Torch presses;
	/// Use_battery blocks another reload until the current one ends.
	/// </summary>
	private bool Check = false;
	public static bool lightOn = false;
	
	private bool Use_battery = false;
	
	static Torch () {}
	
	
    public virtual void Start () {
		torch.enabled = false;
	}
	
    public virtual void Update () {
		if(config.Up_spot == true && Check == false){
			torch.intensity = GameProgress.charge;
			if(Input.GetButtonDown("Torch") && !(GameProgress.charge <= min_charge)) {
				// torchOn runs up to its first wait at once without setting lightOn, so the next
				// line does not also start torchOff in the same frame.
				if(lightOn == false) StartCoroutine(torchOn());
				if(lightOn == true) StartCoroutine(torchOff());
			}
		}
		if(Input.GetButtonDown("battery") && Use_battery == false && GameProgress.num_battery > 0 && !(GameProgress.charge >= max_charge)){
			StartCoroutine(torch_use_batt());
			Use_battery = true;
		}
		// Drain can overshoot below zero by one frame's step; this clamps it and forces the light
		// off.
		if(GameProgress.charge < min_charge){
			GameProgress.charge = min_charge;
			torch.enabled = false;
			lightOn = false;
		}
		if(GameProgress.charge > max_charge) GameProgress.charge = max_charge;
		if(lightOn == true && !(GameProgress.charge <= min_charge)){
			// Losing 1/300 per second, a full charge of 1 lasts 300 seconds of light.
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
		if(GameProgress.num_battery > 0 && config.Up_spot == true) GUI.Label (new Rect (50, 20, 300, 40), "Батарейки: "+GameProgress.num_battery);
		// At 1/300 per second, charge drops below 0.2 about 60 seconds before running out, which
		// is when this hint appears.
		if(GameProgress.charge < 0.2f) GUI.Label (new Rect (Screen.width/2, Screen.height/2 + (Screen.height/3), 300, 30), "Enter B"); 
	}
}

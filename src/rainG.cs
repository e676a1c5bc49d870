using UnityEngine;
[System.Serializable]
public class rainG : MonoBehaviour { 
	public GameObject dev;
	public Light molniy;
	private float Timer;
	private float Timer2;
	private bool startTime;
	public float x;
	public float y;
	public float yr;
	public float z;
	public AudioSource source;
	public AudioClip sound;

	/// <summary>
	/// Timer is the 3-second delay before the lightning; Timer2 is how long the flash lasts.
	/// </summary>
	public rainG (){
		Timer = 3;
		Timer2 = 1;
	}
	public void OnTriggerEnter (){
		startTime=true;
	}
	public void Awake (){
		molniy.enabled = false;
	}
	public void Update (){
		// Counts only after the trigger is entered and only while GameProgress.firstLevel2 is set.
		if (startTime==true && GameProgress.firstLevel2==true){
			if (Timer > 0 ) Timer -= Time.deltaTime;
			if (Timer < 0 ) Timer = 0;
			// Timer is clamped to exactly 0, so this calls PlayThunder every frame until Timer2
			// runs out.
			if (Timer == 0 && Timer2 > 0) PlayThunder();
		}
	}
	/// <summary>
	/// Called each frame of the flash; the first call starts the clip, and Timer2 counts down one
	/// second before the light goes off and dev is moved.
	/// </summary>
	public void PlayThunder (){
		if (!molniy.enabled) {
			source.clip = sound;
			source.Play();
		}
		molniy.enabled = true;
		if (Timer2 > 0 ) Timer2 -= Time.deltaTime;
		if (Timer2 < 0 ) Timer2 = 0;
		if (Timer2 == 0){
			molniy.enabled = false;
			dev.transform.position = new Vector3(x, y, z);
		}
	}
}

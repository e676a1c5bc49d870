/*
 * On trigger entry, plays a sound, enables the Lightbulb behaviour and moves the monster to the
 * first position. When the countdown ends, monstrAct turns the light off and moves the monster to
 * the second position.
 */
using UnityEngine;
[System.Serializable]
public class boy : MonoBehaviour {
    public Light point;
    public GameObject monstr;
    public AudioClip sound;
    public AudioSource source;
    private float Timer;
    private float TimerDown;
    private bool startTimer;

	

    public float x;
	public float y;
	public float z;

	public float x1;
	public float y1;
	public float z1;

	public boy (){
		
		// Timer is the delay from the trigger to monstrAct; entry starts TimerDown from it.
		Timer = 10;
	}

    public virtual void OnTriggerEnter()
    {
        source.clip = sound;
        source.Play();
        ((Behaviour)point.GetComponent("Lightbulb")).enabled = true;
		startTimer = true;
		TimerDown = Timer;
		monstr.transform.position = new Vector3 (x, y, z);
	}

	public virtual void Update(){
		if (startTimer == true) {
			
			if (TimerDown > 0) TimerDown -= Time.deltaTime;
			if (TimerDown < 0)
			{
				TimerDown = 0;
			}
			
			// TimerDown is clamped to exactly 0, so this test stays true and monstrAct runs again
			// every later frame while startTimer is set.
			if (TimerDown == 0) {
                monstrAct();
			}
			
		}
	}
    public virtual void monstrAct()
    {
        point.enabled = false;
        monstr.transform.position = new Vector3(x1, y1, z1);
    }
}

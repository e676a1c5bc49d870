/*
 * From the moment the target is 30 or more units away, applies the death effect every frame:
 * grayscale, slowed time, the death animation and disabled mouse look. Once the grayscale ramp
 * reaches -0.6, time stops, sounds stop and OnGUI shows the buttons and cursor.
 */
using UnityEngine;

[System.Serializable]
public class killPlayer : MonoBehaviour {
	
	public static float distance;
	public GameObject target;
	public GameObject Player;
	public AnimationClip anim;
	public GameObject PlayerRig;
	public GameObject PlayerHead;

	public GameObject depoSound;
	public AudioSource AudioSource;

	private bool window = false;

	public Texture2D _cursorImage;
	private float sizeCursor;
	
	public virtual void ApplyDeathEffect (){

		((Behaviour)Player.GetComponent("GrayscaleEffect")).enabled = true; // включение градации серого
        Time.timeScale = 0.1f; // замедление
		PlayerRig.animation.clip = anim; // что играется!!!
		PlayerRig.animation.Play (); // как играется
		((Behaviour)PlayerRig.GetComponent("MouseLook")).enabled = false;
		((Behaviour)PlayerHead.GetComponent("MouseLook")).enabled = false;
        // With timeScale at 0.1, deltaTime is a tenth of real time, so the offset falls about 0.1
        // per real second. The clamp below makes the exact -0.6 test reachable.
        if (Player.GetComponent<GrayscaleEffect>().rampOffset > -0.6f) Player.GetComponent<GrayscaleEffect>().rampOffset -= Time.deltaTime;
        if (Player.GetComponent<GrayscaleEffect>().rampOffset < -0.6f) Player.GetComponent<GrayscaleEffect>().rampOffset = -0.6f;

        if (Player.GetComponent<GrayscaleEffect>().rampOffset == -0.6f){
		window = true;
		Time.timeScale = 0;
		
		((Behaviour)depoSound.GetComponent("AudioSource")).enabled = false;
		AudioSource.Stop();
		}
	}
	
	public virtual void Update()
    {
		distance = Vector3.Distance(target.transform.position, transform.position);
		
		if (distance >= 30) ApplyDeathEffect ();
	}
	
	//ВКЛЮЧЕНИЕ НАДПИСИ
	public virtual void OnGUI() {
		if (window == true){
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/11, 20, Screen.width / 11, Screen.height / 25), "New game"))
			{
			Time.timeScale = 1;
			Application.LoadLevel(2);
			}
			if(GUI.Button(new Rect(Screen.width/2 + 10, 20, Screen.width / 11, Screen.height / 25), "Quit"))
				{
					Application.Quit ();
				}
			DrawCursor();
		}
	}
	
	public virtual void DrawCursor()
	{
		Vector3 v3 = Input.mousePosition;
		// The cursor is drawn as a square sized by the texture's larger side. GUI y runs downward,
		// so the mouse y is flipped against the screen height.
		float lenImage = _cursorImage.width < _cursorImage.height ? _cursorImage.height : _cursorImage.width;
		Rect rect = new Rect(v3.x , Screen.height - v3.y , lenImage, lenImage);
		GUI.Label(rect, _cursorImage);
	}
}

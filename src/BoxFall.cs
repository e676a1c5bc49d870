/// <summary>
/// Runs a timed prompt when something enters this trigger. Game time slows to a tenth, mouse look
/// is frozen, and a 400-pixel border starts shrinking once per frame. Pressing Use before the
/// border drops below 70 pixels wide drops the box, restores time and mouse look, and removes this
/// object. If the border shrinks past that, a grayscale fade starts on the player; once it is dark
/// enough, time stops and OnGUI shows New game and Quit buttons with a drawn cursor. Update acts
/// only while onTrigger is set, and OnGUI only once window is set.
/// </summary>
[System.Serializable]
public class BoxFall : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject box;
	public UnityEngine.AnimationClip anim;
	public UnityEngine.AudioSource source;
	public UnityEngine.AudioClip fall;
	public UnityEngine.GUITexture GUIbutton;
	public UnityEngine.GUITexture GUIborder;
	private bool onTrigger = false;
	public UnityEngine.AnimationClip myClip;
	private bool kill = false;
	public UnityEngine.GameObject lookRig;
	public UnityEngine.GameObject lookRigSecondary;
	public UnityEngine.GameObject Player;
	// Only for the Window situation
	private bool window = false;
	public UnityEngine.Texture2D _cursorImage;
	private float sizeCursor;
	
	public virtual void Awake() {
		this.GUIborder.enabled = false;
		this.GUIbutton.enabled = false;
		// Time.timeScale is global and survives scene loads, so it is reset here in case the
		// slow-down or stop below left it changed.
		UnityEngine.Time.timeScale = 1;
	}
	
	/// <summary>
	/// Shrinks the border by 2 pixels in width and height and moves it by 1 in x and y, so its
	/// center stays put. All of this runs before the yield, so each call from Update shrinks it at
	/// once. Starting from 400 wide, the Use check still passes on frame 165 at width 70 and fails
	/// on frame 166 at width 68.
	/// </summary>
	public virtual System.Collections.IEnumerator button()
	{
		{
			var inset = this.GUIborder.pixelInset;
			inset.width -= 2;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.height -= 2;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.x += 1;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.y += 1;
			this.GUIborder.pixelInset = inset;
		}
		yield return null;
	}
	
	public virtual void StartFallEffect() {
		Boo.Lang.Runtime.RuntimeServices.SetProperty(this.Player.GetComponent("GrayscaleEffect"), "enabled", true);
		UnityEngine.Time.timeScale = 0.1f;
		this.lookRig.animation.clip = this.myClip;
		this.lookRig.animation.Play();
	}
	
	/// <summary>
	/// The border becomes 400 by 400 with its inset at -200,-200, which centers it on the texture's
	/// position. Both MouseLook components are turned off so the view holds still during the
	/// prompt.
	/// </summary>
	public virtual void OnTriggerEnter() {
		UnityEngine.Time.timeScale = 0.1f;
		this.GUIborder.enabled = true;
		this.GUIbutton.enabled = true;
		Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lookRig.GetComponent("MouseLook"), "enabled", false);
		Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lookRigSecondary.GetComponent("MouseLook"), "enabled", false);
		{
			var inset = this.GUIborder.pixelInset;
			inset.width = 400;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.height = 400;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.x = -200;
			this.GUIborder.pixelInset = inset;
		}
		{
			var inset = this.GUIborder.pixelInset;
			inset.y = -200;
			this.GUIborder.pixelInset = inset;
		}
		this.onTrigger = true;
	}
	
	/// <summary>
	/// Clearing onTrigger makes Update do nothing further, whichever branch it was in.
	/// </summary>
	public virtual void OnTriggerExit() {
		this.onTrigger = false;
	}
	
	public virtual void Update() {
		if (this.onTrigger) {
			StartCoroutine ("button");
			// Width 70 is the deadline: a press counts only while the shrinking border is at least
			// that wide.
			if (UnityEngine.Input.GetButtonDown("Use") && this.GUIborder.pixelInset.width >= 70) {
				this.box.animation.clip = this.anim;
				this.box.animation.Play();
				this.source.audio.PlayOneShot(this.fall);
				this.GUIborder.enabled = false;
				this.GUIbutton.enabled = false;
				UnityEngine.Object.Destroy(this.GUIborder);
				UnityEngine.Time.timeScale = 1;
				Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lookRig.GetComponent("MouseLook"), "enabled", true);
				Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lookRigSecondary.GetComponent("MouseLook"), "enabled", true);
				// Destroying this object ends both Update and OnGUI for this prompt.
				UnityEngine.Object.Destroy(this.gameObject);
			}
			else {
				// The deadline was missed. From here on, each frame reapplies StartFallEffect,
				// which sets timeScale back to 0.1, and then lowers the grayscale rampOffset.
				if (!(this.GUIborder.pixelInset.width >= 70)) {
					this.GUIborder.enabled = false;
					this.GUIbutton.enabled = false;
					this.StartFallEffect();
					{
						// rampOffset is read and written by name at runtime. deltaTime is already
						// scaled by timeScale 0.1, so at 60 frames a second the offset falls about
						// 0.1 per real second.
						var rampOffset = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(this.Player.GetComponent("GrayscaleEffect"), "rampOffset"), UnityEngine.Time.deltaTime);
						Boo.Lang.Runtime.RuntimeServices.SetProperty(this.Player.GetComponent("GrayscaleEffect"), "rampOffset", rampOffset);
					}
					{
						// Below -0.6 the screen counts as dark. window turns the menu on, and
						// since this runs after StartFallEffect in every later frame, timeScale
						// ends each Update at 0.
						var isDark = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(this.Player.GetComponent("GrayscaleEffect"), "rampOffset"), -0.6f);
						if (Boo.Lang.Runtime.RuntimeServices.ToBool(isDark)) {
							this.window = true;
							UnityEngine.Time.timeScale = 0;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// GUI y runs down from the top while mouse y runs up from the bottom, so y is flipped. On a
	/// 1080-pixel screen, a mouse at y 100 draws at 980.
	/// </summary>
	public virtual void DrawCursor() {
		// Where's the mouse?
		var mousePos = UnityEngine.Input.mousePosition;
		// Actual cursor position
		var pos = new UnityEngine.Rect(mousePos.x, UnityEngine.Screen.height - mousePos.y, this._cursorImage.width, this._cursorImage.height);
		// Actual switch to cursor image
		UnityEngine.GUI.Label(pos, this._cursorImage);
	}
	
	// Only for the Window situation
	public virtual void OnGUI() {
		if (this.window == true) {
			// Each button is Screen.width/11 wide at y 20. New game ends exactly at the screen's
			// center and Quit starts 10 pixels right of it; on a 1920-wide screen each is 174
			// pixels.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 11, 20, UnityEngine.Screen.width / 11, UnityEngine.Screen.height / 25), "New game")) {
				// timeScale was left at 0 and a level load does not reset it, so it is restored
				// before loading level 4.
				UnityEngine.Time.timeScale = 1;
				UnityEngine.Application.LoadLevel(4);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 10, 20, UnityEngine.Screen.width / 11, UnityEngine.Screen.height / 25), "Quit")) {
				UnityEngine.Application.Quit();
			}
			// Drawn after the buttons so the cursor image sits above them.
			this.DrawCursor();
		}
	}
	
	public virtual void Main() {
	}
}

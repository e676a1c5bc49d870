[System.Serializable]
public class Fatigue : UnityEngine.MonoBehaviour {
	public UnityEngine.GUITexture fatigue;
	public static bool run = false;
	private float top = 0f;
	private float bottom = 0f;
	
	public virtual void Awake() {
		var width = UnityEngine.Screen.width;
		{
			var inset = this.fatigue.pixelInset;
			inset.width = width;
			this.fatigue.pixelInset = inset;
		}
		// Rates scale with width, so draining takes the same time at each resolution. Other widths
		// get the same rates from the width itself.
		switch (UnityEngine.Screen.width) {
			case 1024:
				// bottom/top is 1.6, so a full bar empties in 40.6/runSpeed seconds and refills in
				// 25.4/runSpeed seconds.
				this.top = 25.19685f;
				this.bottom = 40.31496f;
				break ;
			case 1280:
				this.top = 31.496063f;
				this.bottom = 50.3937f;
				break ;
			case 1680:
				this.top = 41.33858f;
				this.bottom = 66.14173f;
				break ;
			case 1920:
				this.top = 47.244095f;
				this.bottom = 75.59055f;
				break ;
			default:
				this.top = width / 40.64f;
				this.bottom = width / 25.4f;
				break ;
		}
	}
	
	public virtual void RecoverStamina() {
		{
			var inset = this.fatigue.pixelInset;
			inset.width += UnityEngine.Time.deltaTime * (Player_move.runSpeed * this.bottom);
			this.fatigue.pixelInset = inset;
		}
	}
	
	public virtual void abottom() {
		{
			var inset = this.fatigue.pixelInset;
			inset.width -= UnityEngine.Time.deltaTime * (Player_move.runSpeed * this.top);
			this.fatigue.pixelInset = inset;
		}
	}
	
	public virtual void Update() {
		if (Fatigue.run) {
			// A step may overshoot past 0 or past the screen width by one frame's amount.
			if (!(this.fatigue.pixelInset.width < 0)) {
				this.abottom();
			}
		}
		if (!Fatigue.run) {
			if (!(this.fatigue.pixelInset.width >= UnityEngine.Screen.width)) {
				this.RecoverStamina();
			}
		}
	}
	
	public virtual void Main() {
	}
}

[System.Serializable]
public class Fatigue : UnityEngine.MonoBehaviour {
	public UnityEngine.GUITexture fatigue;
	public static bool run = false;
	private float drainRate = 0f;
	private float recoverRate = 0f;
	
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
				// recoverRate/drainRate is 1.6, so a full bar empties in 40.6/runSpeed seconds and
				// refills in 25.4/runSpeed seconds.
				this.drainRate = 25.19685f;
				this.recoverRate = 40.31496f;
				break ;
			case 1280:
				this.drainRate = 31.496063f;
				this.recoverRate = 50.3937f;
				break ;
			case 1680:
				this.drainRate = 41.33858f;
				this.recoverRate = 66.14173f;
				break ;
			case 1920:
				this.drainRate = 47.244095f;
				this.recoverRate = 75.59055f;
				break ;
			default:
				this.drainRate = width / 40.64f;
				this.recoverRate = width / 25.4f;
				break ;
		}
	}
	
	public virtual void RecoverStamina() {
		{
			var inset = this.fatigue.pixelInset;
			inset.width += UnityEngine.Time.deltaTime * (Player_move.runSpeed * this.recoverRate);
			this.fatigue.pixelInset = inset;
		}
	}
	
	public virtual void DrainStamina() {
		{
			var inset = this.fatigue.pixelInset;
			inset.width -= UnityEngine.Time.deltaTime * (Player_move.runSpeed * this.drainRate);
			this.fatigue.pixelInset = inset;
		}
	}
	
	public virtual void Update() {
		if (Fatigue.run) {
			// A step may overshoot past 0 or past the screen width by one frame's amount.
			if (!(this.fatigue.pixelInset.width < 0)) {
				this.DrainStamina();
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

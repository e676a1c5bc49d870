/// <summary>
/// Plays a blackout when something enters this trigger after lights[0] has come on. Flicker runs on
/// lights[0] for one second, then every light is switched off and ambientClip plays. Ten seconds
/// later lights[2] flickers back on for three seconds, and then this object is removed. Update sets
/// lit once lights[0] is enabled. After onFlickerG.flickerDone is set, Update also lowers the
/// Flicker value i on lights[2] by a third of deltaTime per frame while it is above 0.
/// </summary>
[System.Serializable]
public class Dissipation : UnityEngine.MonoBehaviour {
	public UnityEngine.Light[] lights;
	public UnityEngine.AudioClip ambientClip;
	private bool vkl = false;
	private bool lit = false;
	
	public virtual System.Collections.IEnumerator OnTriggerEnter() {
		// lit turns true only once lights[0] has been enabled. lights needs at least three entries,
		// since index 2 is used.
		if (this.lit && !this.vkl) {
			// vkl is set before the first wait, so a second entry during the sequence cannot start
			// it again.
			this.vkl = true;
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[0].GetComponent("Flicker"), "enabled", true);
			yield return new UnityEngine.WaitForSeconds(1);
			var len = UnityScript.Lang.Extensions.get_length(this.lights) - 1;
			for (var i = len; i >= 0; --i) {
				this.lights[i].enabled = false;
			}
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[2].GetComponent("Torch"), "enabled", false);
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[0].GetComponent("Flicker"), "enabled", false);
			this.audio.clip = this.ambientClip;
			this.audio.Play();
			yield return new UnityEngine.WaitForSeconds(10);
			// Setting the shared flickerDone flag starts the fading of i in Update; for example,
			// from 1 it reaches 0 after about 3 seconds of scaled time.
			onFlickerG.flickerDone = true;
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[2].GetComponent("Flicker"), "enabled", true);
			this.lights[2].enabled = true;
			yield return new UnityEngine.WaitForSeconds(3);
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[2].GetComponent("Flicker"), "enabled", false);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Update() {
		if (this.lights[0].enabled == true) {
			this.lit = true;
		}
		if (onFlickerG.flickerDone == true) {
			var flickering = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(this.lights[2].GetComponent("Flicker"), "i"), 0);
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(flickering)) {
				var dimmed = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(this.lights[2].GetComponent("Flicker"), "i"), UnityEngine.Time.deltaTime / 3);
				Boo.Lang.Runtime.RuntimeServices.SetProperty(this.lights[2].GetComponent("Flicker"), "i", dimmed);
			}
		}
	}
	
	public virtual void Main() {
	}
}

/// <summary>
/// Plays footstep sounds matched to the ground below. Update casts a ray 2 units straight down and
/// maps the hit's tag to a material string. When the controller is grounded, a movement axis is
/// held and no step is running, Update starts WalkSound. WalkSound picks a random clip for that
/// material at a pitch between 0.9 and 1.1. It then waits StepTime, plus or minus up to 0.06
/// seconds, before clearing stepping, which lets the next step begin.
/// </summary>
[System.Serializable]
public class Footsteps : UnityEngine.MonoBehaviour {
	public UnityEngine.CharacterController controller;
	// Tonnel
	public UnityEngine.AudioClip[] FootStepsTonnel;
	// Mine
	public UnityEngine.AudioClip[] FootStepsMine;
	
	public UnityEngine.AudioClip[] FootStepsWood;
	
	public UnityEngine.AudioClip[] FootStepsMetal;
	// Room
	public UnityEngine.AudioClip[] FootStepsRoom;
	// Stone
	public UnityEngine.AudioClip[] FootStepsStone;
	// water
	public UnityEngine.AudioClip[] FootStepsWater;
	public UnityEngine.AudioSource audioSource;
	/// <summary>
	/// Set to 0.5 in Update just before each step, so steps come about every 0.44 to 0.56 seconds.
	/// </summary>
	private float StepTime;
	private bool stepping = false;
	/// <summary>
	/// Holds the last matched tag. An unmatched tag or a missed ray leaves it unchanged, and it
	/// stays null until a tag matches.
	/// </summary>
	private object material;
	private float StepVolume;
	
	public virtual System.Collections.IEnumerator WalkSound() {
		// Drawn once per step and added to the wait in whichever branch plays.
		var timeOffset = UnityEngine.Random.Range(-0.06f, 0.06f);
		var randomPitch = UnityEngine.Random.Range(0.9f, 1.1f);
		this.stepping = true;
		this.audioSource.pitch = randomPitch;
		// material holds a single value, so at most one branch plays. If none match, stepping is
		// cleared at once and Update starts another WalkSound the next frame.
		var onTonnel = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Tonnel");
		if (onTonnel) {
			// The int overload of Random.Range excludes its upper bound, so index stays inside the
			// array. The array still needs at least one clip, since Range(0, 0) gives 0.
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsTonnel));
			this.audioSource.PlayOneShot(this.FootStepsTonnel[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onMine = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Mine");
		if (onMine) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsMine));
			this.audioSource.PlayOneShot(this.FootStepsMine[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onWood = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Wood");
		if (onWood) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsWood));
			this.audioSource.PlayOneShot(this.FootStepsWood[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onMetal = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Metal");
		if (onMetal) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsMetal));
			this.audioSource.PlayOneShot(this.FootStepsMetal[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onRoom = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Room");
		if (onRoom) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsRoom));
			this.audioSource.PlayOneShot(this.FootStepsRoom[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onStone = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Stone");
		if (onStone) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsStone));
			this.audioSource.PlayOneShot(this.FootStepsStone[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		var onWater = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.material, "Water");
		if (onWater) {
			var index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.FootStepsWater));
			this.audioSource.PlayOneShot(this.FootStepsWater[index]);
			yield return new UnityEngine.WaitForSeconds(this.StepTime + timeOffset);
		}
		this.stepping = false;
		yield break;
	}
	
	public virtual void Update() {
		var hit = new UnityEngine.RaycastHit();
		// The 2-unit limit restricts detection to ground close under this transform. Each tag
		// check overwrites material, and a hit can match at most one tag.
		if (UnityEngine.Physics.Raycast(this.transform.position, UnityEngine.Vector3.down, out hit, 2)) {
			if (hit.transform.tag == "Tonnel") {
				this.material = "Tonnel";
			}
			if (hit.transform.tag == "Mine") {
				this.material = "Mine";
			}
			if (hit.transform.tag == "Wood") {
				this.material = "Wood";
			}
			if (hit.transform.tag == "Metal") {
				this.material = "Metal";
			}
			if (hit.transform.tag == "Room") {
				this.material = "Room";
			}
			if (hit.transform.tag == "Stone") {
				this.material = "Stone";
			}
			if (hit.transform.tag == "Water") {
				this.material = "Water";
			}
		}
		if (this.controller.isGrounded && this.stepping != true) {
			// Either movement axis counts here, while Camera_Controller checks Vertical only.
			if (UnityEngine.Input.GetButton("Vertical") || UnityEngine.Input.GetButton("Horizontal" )) {
				this.StepTime = 0.5f;
				this.StepVolume = 0.5f;
				StartCoroutine ("WalkSound");
			}
		}
	}
	
	public virtual void Main() {
	}
}

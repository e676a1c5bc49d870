/// <summary>
/// Each frame the controller is grounded and Vertical is held, Anim_Go is assigned to this object's
/// Animation component and played.
/// </summary>
[System.Serializable]
public class Camera_Controller : UnityEngine.MonoBehaviour {
	public UnityEngine.CharacterController controller;
	public UnityEngine.AnimationClip Anim_Go;
	public UnityEngine.GameObject Trigger;
	
	public virtual void Update() {
		if (this.controller.isGrounded && UnityEngine.Input.GetButton("Vertical")) {
			this.Fun_Anim_Go();
		}
	}
	
	public virtual void Fun_Anim_Go() {
		this.animation.clip = this.Anim_Go;
		this.animation.Play();
	}
	
	public virtual void Main() {
	}
}

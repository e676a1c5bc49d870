[System.Serializable]
public class DoorClose : UnityEngine.MonoBehaviour {
	/// <summary>
	/// The @ lets the C# keyword object serve as the field name.
	/// </summary>
	public UnityEngine.GameObject @object;
	public UnityEngine.AnimationClip _amination;
	public UnityEngine.AudioClip sound;
	public UnityEngine.AudioSource source;
	
	public virtual void OnTriggerEnter() {
		this.@object.animation.clip = this._amination;
		this.@object.animation.Play();
		this.source.clip = this.sound;
		this.source.Play();
	}
	
	public virtual void Main() {
	}
}

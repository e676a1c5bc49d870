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
	}
	
	public virtual void Main() {
	}
}

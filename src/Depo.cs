/// <summary>
/// Each trigger entry reassigns sound and restarts audioSource. The parameter hides the field that
/// has the same name.
/// </summary>
[System.Serializable]
public class Depo : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioClip sound;
	public UnityEngine.AudioSource audioSource;
	public UnityEngine.Collider collision;
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collision) {
		if (collision) {
			this.audioSource.clip = this.sound;
			this.audioSource.Play();
		}
	}
	
	public virtual void Main() {
	}
}

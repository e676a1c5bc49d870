/// <summary>
/// Pressing Use while aimed at this object with available_finish set opens the door with clip,
/// plays finishSound once through finishSource and turns on finishLight. Each further aimed press
/// repeats all three steps. The static fields are shared by every instance, so the name comparison
/// picks which one reacts.
/// </summary>
[System.Serializable]
public class Fnish : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject door;
	public UnityEngine.AnimationClip clip;
	public UnityEngine.AudioSource finishSource;
	public UnityEngine.AudioClip finishSound;
	public UnityEngine.Light finishLight;
	public static bool available_finish = false; // доступность для использование этой двери
	public static object name_hit_raycast; // имя объекта, на который направлен рэйкаст
	
	public virtual void PlayFinish() {
		this.door.animation.clip = this.clip;
		this.door.animation.Play();
		this.finishSource.audio.PlayOneShot(this.finishSound);
		this.finishLight.enabled = true;
	}
	
	public virtual void Update() {
		if (UnityEngine.Input.GetButtonDown("Use")) {
			var aimed = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Fnish.name_hit_raycast, this.gameObject.name);
			if (aimed && Fnish.available_finish) {
				this.PlayFinish();
			}
		}
	}
	
	public virtual void Main() {
	}
}

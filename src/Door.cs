/// <summary>
/// Opens or closes this door when Use is pressed while the shared raycast target name equals this
/// object's name and available_door is set. check_door records the state. Open plays anim_open and
/// sets it true only after the clip's length has passed; Close does the reverse. Both checks in
/// Update read check_door in the same frame, before any coroutine finishes, so one press starts
/// only one of them.
/// </summary>
[System.Serializable]
public class Door : UnityEngine.MonoBehaviour {
	public int distance_to_door = 3; // дальность действия двери
	public UnityEngine.AnimationClip anim_open; // анимация открытия двери
	public UnityEngine.AnimationClip anim_close; // анимация закрытия двери
	public UnityEngine.AudioClip sound_open; // звук открытия двери
	public UnityEngine.AudioClip sound_close; // звук закрытия двери
	private object player; // объект person
	private bool check_door = false; // для проверки операции с дверью(открытие\закрытие)
	/// <summary>
	/// These fields are static, so every Door shares one value; the name comparison decides which
	/// door reacts.
	/// </summary>
	public static bool available_door = false; // доступность для использование этой двери
	public static object name_hit_raycast; // имя объекта, на который направлен рэйкаст
	
	public virtual void Update() {
		if (UnityEngine.Input.GetButtonDown("Use")) {
			{
				var aimed = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Door.name_hit_raycast, this.gameObject.name);
				if (this.check_door != true && aimed && Door.available_door) {
					StartCoroutine ("Open");
				}
			}
			{
				var aimed = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Door.name_hit_raycast, this.gameObject.name);
				if (this.check_door == true && aimed && Door.available_door) {
					StartCoroutine ("Close");
				}
			}
		}
	}
	
	public virtual System.Collections.IEnumerator Open() {
		{
			var idle = !this.animation.isPlaying;
			// The sound plays only if no clip is already playing on the door, so a press
			// mid-animation switches clips without a second sound. A null sound_open is skipped.
			if (idle && (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.sound_open, null) != true)) {
				this.audio.Stop();
				this.audio.PlayOneShot(this.sound_open);
			}
		}
		this.animation.clip = this.anim_open;
		this.animation.Play();
		yield return new UnityEngine.WaitForSeconds(this.animation.clip.length);
		this.check_door = true;
	}
	
	public virtual System.Collections.IEnumerator Close() {
		{
			var idle = !this.animation.isPlaying;
			if (idle && (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.sound_close, null) != true)) {
				this.audio.Stop();
				this.audio.PlayOneShot(this.sound_close);
			}
		}
		this.animation.clip = this.anim_close;
		this.animation.Play();
		yield return new UnityEngine.WaitForSeconds(this.animation.clip.length);
		this.check_door = false;
	}
	
	public virtual void Main() {
	}
}

/// <summary>
/// Pressing Use while aimed at this object with available_doorB set plays sound and shows a locked
/// message for three seconds. The message is Russian when Language.thisLanguage is "Ru" and English
/// otherwise.
/// </summary>
[System.Serializable]
public class DoorLocked : UnityEngine.MonoBehaviour {
	public int distance_to_door = 3; // дальность действия двери
	public static bool available_doorB = false; // доступность для использование этой двери
	public static object name_hit_raycast; // имя объекта, на который направлен рэйкаст
	public UnityEngine.AudioClip sound;
	private bool text = false;
	
	public virtual System.Collections.IEnumerator @lock() {
		this.audio.PlayOneShot(this.sound);
		this.text = true;
		yield return new UnityEngine.WaitForSeconds(3);
		this.text = false;
	}
	
	public virtual void Update() {
		if (UnityEngine.Input.GetButtonDown("Use")) {
			var aimed = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(DoorLocked.name_hit_raycast, this.gameObject.name);
			if (aimed && DoorLocked.available_doorB) {
				// The coroutine is started by the name lock. Each press starts a new one, and the
				// first to finish clears text.
				StartCoroutine ("lock");
			}
		}
	}
	
	public virtual void OnGUI() {
		if (this.text == true) {
			if (Language.thisLanguage == "Ru") {
				var rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 50, UnityEngine.Screen.height - 200, 100, 30);
				UnityEngine.GUI.Label(rect, "Дверь закрыта");
			}
			else {
				var rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 70, UnityEngine.Screen.height - 200, 140, 30);
				UnityEngine.GUI.Label(rect, "The door is locked");
			}
		}
	}
	
	public virtual void Main() {
	}
}

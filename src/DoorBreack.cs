/// <summary>
/// When Use is pressed while aimed at this object and available_tuck is set, shows a locked-door
/// message and plays soundTuck after one second. It then sets Events.eventScene2Tuck, which stops
/// later presses from starting Tuck. Four seconds later it hides the message and removes the
/// object.
/// </summary>
[System.Serializable]
public class DoorBreack : UnityEngine.MonoBehaviour {
	public static bool available_tuck = false; // доступность для использование этой двери
	public static object name_hit_raycast; // имя объекта, на который направлен рэйкаст
	public UnityEngine.AudioClip soundTuck;
	private bool text = false;
	
	public virtual void Update() {
		if (UnityEngine.Input.GetButtonDown("Use")) {
			var aimed = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(DoorBreack.name_hit_raycast, this.gameObject.name);
			if ((Events.eventScene2Tuck != true) && aimed && DoorBreack.available_tuck) {
				StartCoroutine ("Tuck");
			}
		}
	}
	
	public virtual System.Collections.IEnumerator Tuck() {
		this.text = true;
		yield return new UnityEngine.WaitForSeconds(1);
		this.audio.PlayOneShot(this.soundTuck);
		Events.eventScene2Tuck = true;
		yield return new UnityEngine.WaitForSeconds(4);
		this.text = false;
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void OnGUI() {
		if (this.text) {
			// Only "Ru" shows the Russian text. Any other language value gets the English text, in
			// a wider 140-pixel box that is centered the same way.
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

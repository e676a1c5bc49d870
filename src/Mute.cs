using UnityEngine;

/*
 * Глушит звук объекта, пока скрипт включён (MenuPause включает его на паузе)
 */
[System.Serializable]
public class Mute : MonoBehaviour {
	private bool wasMuted = false;

	public virtual void OnEnable () {
		wasMuted = audio.mute;
		audio.mute = true;
	}

	public virtual void OnDisable () {
		// Gives back the mute state the source had before.
		audio.mute = wasMuted;
	}
}

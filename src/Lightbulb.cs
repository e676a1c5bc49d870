using UnityEngine;

[System.Serializable]
public class Lightbulb : MonoBehaviour {

	public virtual void Update () {
		// Full intensity, where Torch would make the light follow the charge.
		GetComponent<Light>().intensity = 1;
	}
}

using UnityEngine;

[System.Serializable]
public class Flicker : MonoBehaviour {
	public float i = 0f; // сила мерцания

	public virtual void Update () {
		// Steady at full intensity while i is 0; the larger i, the deeper the random dips.
		GetComponent<Light>().intensity = 1 - Random.Range(0f, i / 2);
	}
}

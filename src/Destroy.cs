/// <summary>
/// Removes its own game object in the first frame that GameProgress.firstLevel2 is false.
/// </summary>
[System.Serializable]
public class Destroy : UnityEngine.MonoBehaviour {
	
	public virtual void Update() {
		if (!GameProgress.firstLevel2) {
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main() {
	}
}

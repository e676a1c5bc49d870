/// <summary>
/// On trigger entry, destroys the first num entries of boxes, then destroys this object ten seconds
/// later. num must not exceed the length of boxes.
/// </summary>
[System.Serializable]
public class DropBox : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] boxes;
	public int num;
	private int i;
	
	public virtual void OnTriggerEnter() {
		this.i = 0;
		for (; this.i < this.num; ++this.i) {
			UnityEngine.Object.Destroy(this.boxes[this.i]);
		}
		UnityEngine.Object.Destroy(this.gameObject, 10);
	}
	
	public virtual void Main() {
	}
}

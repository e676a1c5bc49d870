[System.Serializable]
public class DropObject : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject @object;
	
	/// <summary>
	/// Any collider entering removes the object; the argument is not inspected.
	/// </summary>
	public virtual void OnTriggerEnter(System.Object Collider) {
		UnityEngine.Object.Destroy(this.@object);
	}
	
	public virtual void Main() {
	}
}

/// <summary>
/// On wake, sets the static config.Up_spot flag to true. The remaining fields only hold values set
/// on the component.
/// </summary>
[System.Serializable]
public class PlayerSetup : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject player;
	public float x = 0f;
	public float y = 0f;
	public float z = 0f;
	public float OffsetX = 0f;
	public float OffsetY = 0f;
	public float OffsetZ = 0f;
	public virtual void Awake() {
		config.Up_spot = true;
	}
	public virtual void Main() {
	}
}

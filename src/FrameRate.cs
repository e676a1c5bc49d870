/// <summary>
/// Asks the engine to aim for 60 frames a second when this object wakes.
/// </summary>
[System.Serializable]
public class FrameRate : UnityEngine.MonoBehaviour {
	
	public virtual void Awake() {
		UnityEngine.Application.targetFrameRate = 60;
	}
	
	public virtual void Main() {
	}
}

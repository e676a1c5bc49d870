// used for events
[System.Serializable]
public class Events : UnityEngine.MonoBehaviour {
	/// <summary>
	/// These are static flags that persist across scene loads. DoorBreack both sets eventScene2Tuck
	/// and stops running Tuck once it is set.
	/// </summary>
	public static bool eventMenuTitle = false;
	public static bool eventMenuScene = false;
	public static bool eventScene2Tuck = false;
	public static bool eventScene2valve = false;
	public static bool eventScene2Generator = false;
	public static bool eventScene2tp = false;
	
	public virtual void Main() {
	}
}

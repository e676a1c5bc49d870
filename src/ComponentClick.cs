/// <summary>
/// On the first trigger entry, disables the component named offComponent and enables the one named
/// onComponent on target. The ready flag makes later entries do nothing.
/// </summary>
[System.Serializable]
public class ComponentClick : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject target;
	public System.String onComponent;
	public System.String offComponent;
	private bool ready = false;
	
	public virtual void OnTriggerEnter() {
		if (!this.ready) {
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.target.GetComponent(this.offComponent), "enabled", false);
			Boo.Lang.Runtime.RuntimeServices.SetProperty(this.target.GetComponent(this.onComponent), "enabled", true);
			this.ready = true;
		}
	}
	
	public virtual void Main() {
	}
}

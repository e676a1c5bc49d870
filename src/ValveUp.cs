/*
 * Pressing Use on this object while available_valveBreak is set sets config.Up_valve, which
 * ValveControl requires, and destroys this object so it happens only once.
 */
using UnityEngine;

[System.Serializable]
public class ValveUp : MonoBehaviour
{
	public static bool available_valveBreak;
	public static object name_hit_raycast;
	
	static ValveUp () {}
	
	public ValveUp () {}
	
	
    public virtual void Update () {
    	if(Input.GetButtonDown("Use") == true && object.Equals(name_hit_raycast, gameObject.name) && available_valveBreak == true){
    		OpenValve();
    	}
    }
    
    public virtual void OpenValve () {
		config.Up_valve = true;
        Destroy(gameObject);
    }
}

/*
 * Whenever any collider enters this trigger, moves the monstr object to the inspector-set point
 * (x, y, z).
 */
using UnityEngine;

[System.Serializable]
public class Position : MonoBehaviour
{
	public GameObject monstr;
	public float x;
	public float y;
	public float z;
	public Position () {}
	

    public virtual void OnTriggerEnter () {
		enable();
	}
	
    public virtual void enable () {
		monstr.transform.position = new Vector3(x,y,z);
	}
}

using System;
using UnityEngine;

[System.Serializable]
public class StatsUW : MonoBehaviour
{
	public StatsUW () {}
	
	
    public virtual void Update () {
    	// A Slerp factor of 1 snaps straight to the target, so this flips upside down underwater
    	// and back instantly.
    	if(UnderWater.isUW){
    		Quaternion from1 = Quaternion.Euler(180,0,0);
    		transform.rotation = Quaternion.Slerp(transform.rotation, from1, 1);
    	}
    	else{
    		Quaternion from2 = Quaternion.Euler(0,0,0);
    		transform.rotation = Quaternion.Slerp(transform.rotation, from2, 1);
    	}
    }
}

/*
 * While UnderWater.isUW holds, flips this object upside down about x, and back upright otherwise;
 * a Slerp factor of 1 makes each turn instant.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StatsUW : MonoBehaviour
{
	public StatsUW () {}
	
	
    public virtual void Update () {
    	if(UnderWater.isUW){
    		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(180,0,0), 1);
    	}
    	else{
    		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,0,0), 1);
    	}
    }
}

/*
 * Plays Animation on water the first frame Events.eventScene2valve is true; vkl keeps it from
 * restarting on later frames.
 */
using UnityEngine;

[System.Serializable]
public class WaterValveAnimation : MonoBehaviour
{
	public GameObject water;
	public AnimationClip Animation;
	private bool vkl;
	
	public WaterValveAnimation () {}
	
	
    public virtual void Update () {
        if(Events.eventScene2valve && vkl == false){
        	water.animation.clip = Animation;
			water.animation.Play();
            vkl = true;
        }
    }
}

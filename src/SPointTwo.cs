/*
 * Second step of the girl sequence: the first trigger entry after StepGirl.p1 is set plays
 * animGirl on girl and sets StepGirl.p2, so it never repeats.
 */
using UnityEngine;

[System.Serializable]
public class SPointTwo : MonoBehaviour
{
	public GameObject girl;
	public AnimationClip animGirl;
	public SPointTwo () {}
	

    public virtual void PlayGirlAnimation () {
		girl.animation.clip = animGirl;
		girl.animation.Play();
	}
	
    public virtual void OnTriggerEnter () {
    	if(StepGirl.p2 == false && StepGirl.p1 == true){
    		PlayGirlAnimation();
    		StepGirl.p2 = true;
    	}
    }
}

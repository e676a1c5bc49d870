/*
 * After the locked door has been tried (StepGirl.onClickDoor), the first trigger entry opens the
 * door with its sound, plays this object's clip and the girl's animation, then sets StepGirl.p1,
 * which enables SPointTwo.
 */
using UnityEngine;

[System.Serializable]
public class StepPoint : MonoBehaviour
{
	public AudioClip sound2;
	public GameObject door;
	public AnimationClip anim;
	public AudioClip clip;
	public GameObject girl;
	public AnimationClip animG;
	
	public StepPoint () {}
	

    public virtual void PlayDoorSequence () {
		door.audio.PlayOneShot(sound2);
		door.animation.clip = anim;
		door.animation.Play();
		audio.clip = clip;
		audio.Play();
		girl.animation.clip = animG;
		girl.animation.Play();
	}
	
    public virtual void OnTriggerEnter (Collider other) {
    	if(StepGirl.onClickDoor == true && StepGirl.p1 == false){
    		PlayDoorSequence();
    		StepGirl.p1 = true;
    	}
    }
}

/*
 * Ending cutscene: it plays the player's animation and footsteps. After 2.5 seconds it opens both
 * doors with a door sound, and 12 seconds later plays poezd's animation with the final sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TheEnd : MonoBehaviour
{
	public GameObject player;
	public AudioSource foot;
	public AudioClip fa;
	public AnimationClip anim;
	public AudioClip sound;
	public GameObject door1;
	public GameObject door2;
	public AnimationClip anim1;
	public AnimationClip anim2;
	public AudioSource dsource;
	public AudioClip ds;
	public GameObject poezd;
	public AudioSource source;
	public AnimationClip clip;
	
	public TheEnd () {}
	
	
    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the waits below
    /// pause only this sequence, not the game.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
    	player.animation.clip = anim;
		player.animation.Play();
		foot.audio.clip = fa;
		foot.audio.Play();
		yield return new WaitForSeconds (2.5f);
		door1.animation.clip = anim1;
		door1.animation.Play();
		door2.animation.clip = anim2;
		door2.animation.Play();
		dsource.audio.clip = ds;
		dsource.audio.Play();
		yield return new WaitForSeconds(12);
		poezd.animation.clip = clip;
		poezd.animation.Play();
		source.audio.clip = sound;
		source.audio.Play();
	}
}

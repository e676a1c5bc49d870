/*
 * Timed opening cue: forty seconds after start it plays sound once, waits two seconds, then shows
 * Language.questFirst on screen for three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Quest : MonoBehaviour
{
	public AudioClip sound;
	public AudioSource source;
	private bool showQuest;
 
	
    public virtual IEnumerator Start () {
		yield return new WaitForSeconds(40);
		source.audio.PlayOneShot(sound);
		yield return new WaitForSeconds(2);
		showQuest = true;
		yield return new WaitForSeconds(3);
		showQuest = false;
	}
	
    public virtual void OnGUI () {
    	if(showQuest) GUI.Label (new Rect (100, 50, 300, 20), Language.questFirst);
    }
}

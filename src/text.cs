/*
 * Shows an "Enter 'E'" prompt for up to 2 seconds after entry, or until exit. The prompt is in
 * Russian unless Language.thisLanguage is "En".
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class text : MonoBehaviour {
	private bool textGui;
	
	public IEnumerator OnTriggerEnter (){
		textGui = true;
		yield return new WaitForSeconds (2);
		textGui = false;
	}
	public void OnTriggerExit (){
		textGui = false;
		
	}
	public void OnGUI (){
		if (textGui == true)
			if (Language.thisLanguage == "En"){
				// On an 800 by 600 screen, the label sits at 390, 450.
				GUI.Label(new Rect(Screen.width/2 -10, Screen.height/4*3, 50, 30), "Enter 'E'");
			} else GUI.Label(new Rect(Screen.width/2 -20, Screen.height/4*3, 70, 30), "Нажмите 'E'");
	}
}

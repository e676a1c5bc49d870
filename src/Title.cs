/*
 * End screen: after ten seconds it unlocks the mouse cursor and shows a centred quit button,
 * drawing cursorImage at the mouse position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Title : MonoBehaviour
{
	private bool showQuit;
	public Texture2D cursorImage;
	public Title () {}
	
    public virtual IEnumerator Start () {
		yield return new WaitForSeconds(10);
		showQuit = true;
		Screen.lockCursor = false;
	}
	
    public virtual void DrawCursor () {
		Vector3 p = Input.mousePosition;
		float w = cursorImage.width;
		// GUI space has y growing downward while mouse y grows upward, hence Screen.height - p.y;
		// the image is drawn as a w-by-w square.
		Rect rect = new Rect (p.x, Screen.height - p.y, w, w);
		GUI.Label (rect, cursorImage);
	}
	
    public virtual void OnGUI () {
    	if(showQuit){	
			if (GUI.Button (new Rect (Screen.width/2 - 50, Screen.height/2 - 16, 110, 32), Language.aQuit)) Application.Quit();
			DrawCursor();
		}
	}
}

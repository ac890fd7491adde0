/*
 * Quits the application when the object is clicked; the call does nothing in the editor.
 */
using UnityEngine;

public class quitgame : MonoBehaviour {

	void OnClick () 
	{

		Application.Quit();
	}
}

/*
 * Unpauses, then switches between two scenes: from main it opens ArtSet01, and from anywhere else
 * it opens main.
 */
using UnityEngine;

public class loadlevelchooseartset : MonoBehaviour
{
void OnClick()
{
	Time.timeScale = 1;
	var CurrentLevel = Application.loadedLevelName;
	if(CurrentLevel == "main"){
		Application.LoadLevel("ArtSet01");
	}else{
		Application.LoadLevel("main");
	}
;
}
}

/*
 * Resumes game time, removes the menu music object and loads the main scene.
 */
using UnityEngine;

public class loadlevel00 : MonoBehaviour
{
void OnClick()
{
	// timeScale is global and persists across loads, so a paused level would otherwise leave the
	// next scene frozen.
	Time.timeScale = 1;
	var Music = GameObject.FindGameObjectWithTag("menumusic");
        Destroy(Music);
   Application.LoadLevel("main");
}
}

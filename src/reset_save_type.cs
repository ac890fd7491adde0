using UnityEngine;

public class reset_save_type : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		// Cleared before loading main, so that scene reads zero.
		PlayerPrefs.SetInt ("save_type_select", 0);
		Application.LoadLevel("main");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

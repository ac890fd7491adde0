using UnityEngine;

/// <summary>
/// Disables camera panning while this object's collider is held down and re-enables it on release.
/// </summary>
public class cancameramove : MonoBehaviour {

	public GameObject MoveCamera;
	void OnMouseDown () {
	cameramove camtrue = MoveCamera.GetComponent<cameramove>();
						camtrue.enabled = false;
										}

	void OnMouseUp () {
		cameramove camtrue = MoveCamera.GetComponent<cameramove>();
						camtrue.enabled = true;
	}
}

/*
 * While an NGUI press is held on this object, the main camera's cameramove component is switched
 * off; on release it is switched back on.
 */
using UnityEngine;

public class cancameramovepause : MonoBehaviour
{
GameObject CameraMoving;

void OnPress(bool Pressed)
{
	CameraMoving = GameObject.FindGameObjectWithTag("MainCamera");
	if(Pressed)
	{
		CameraMoving.GetComponent<cameramove>().enabled = false;
	}else{
		CameraMoving.GetComponent<cameramove>().enabled = true;
	}
}
}

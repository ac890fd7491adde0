/*
 * Hides the assigned panel through NGUI when this button is clicked.
 */
using UnityEngine;

public class closebutton : MonoBehaviour
{
	public GameObject panel;
	
	void OnClick()
	{
		NGUITools.SetActive(panel, false);
	}
}

/*
 * Shows the assigned confirmation panel when this object is clicked.
 */
using UnityEngine;

public class rialbuy50 : MonoBehaviour 
{
	public GameObject rialconfirmpanel;
	void OnClick () 
	{
	NGUITools.SetActive(rialconfirmpanel, true);
		}
	}

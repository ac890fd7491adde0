/*
 * Hides each object listed in RialConf when clicked, closing the ruby confirmation popups.
 */
using UnityEngine;

public class rialconfclose : MonoBehaviour 
{
	public GameObject[] RialConf;
	void OnClick () 
	{
		foreach (GameObject RialConfClone in RialConf)
			{
				NGUITools.SetActive(RialConfClone, false);
                }
		}
	}

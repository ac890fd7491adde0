/*
 * Adds 50 rubies on click, refreshes the label and hides the confirmation panel; playerpurchases
 * saves the new total later.
 */
using UnityEngine;

public class rialadd50 : MonoBehaviour 
{
	public GameObject RialConf;
	
		public UILabel Riallabel;
	
	void OnClick ()
	{
		playerpurchases.rubies+=50;
		Riallabel.text = ""+playerpurchases.rubies;
NGUITools.SetActive(RialConf, false);
		}
	}

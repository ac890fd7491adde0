/*
 * Exchanges one ruby for 20 points on click and updates both labels, or shows a message for two
 * seconds when no ruby is left.
 */
using UnityEngine;
using System.Collections;

public class rial01tomoney : MonoBehaviour 
{
	public UILabel Riallabel;
	public UILabel Moneylabel;
	public UILabel Message;
	
	void OnClick ()
	{
		
		if(playerpurchases.rubies >=1)
		{
			playerpurchases.rubies-=1;
			Riallabel.text = ""+playerpurchases.rubies;
		
			globalcontroller.points+=20;
			Moneylabel.text =""+globalcontroller.points;
			}
			else
			{
			// Started by name, so the norials method must keep its exact name.
			StartCoroutine("norials");
				
				
				}
	
		
		}
		
		IEnumerator norials()
		{

	
			Message.text = "Недостаточно риалов";
			yield return new WaitForSeconds (2f);
			Message.text ="";
		}	
	}

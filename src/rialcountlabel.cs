/*
 * Copies the shared ruby count into its label on every physics step.
 */
using UnityEngine;

public class rialcountlabel : MonoBehaviour 
{
     public UILabel labelrials;
	
	void FixedUpdate ()
	{
		labelrials.text = ""+playerpurchases.rubies;
		
		}
	}

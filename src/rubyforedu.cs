/*
 * Grants 10 rubies once; the eduruby flag is saved at once, while the rubies persist through
 * playerpurchases.
 */
using UnityEngine;

public class rubyforedu : MonoBehaviour 
{
	
	void Start ()
	{
	
		// GetInt returns 0 for a missing key, so the first run passes.
		if(PlayerPrefs.GetInt("eduruby")!=1)
			{
			
			PlayerPrefs.SetInt("eduruby", 1);
			PlayerPrefs.Save();
			
			playerpurchases.rubies+=10;
				}
		
		}
	}

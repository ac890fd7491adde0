/*
 * Grants 10 rubies once; the eduruby2 flag is saved at once, while the rubies persist through
 * playerpurchases.
 */
using UnityEngine;

public class rubyforedu2 : MonoBehaviour 
{
	
	void Start ()
	{
	
		// GetInt returns 0 for a missing key, so the first run passes.
		if(PlayerPrefs.GetInt("eduruby2")!=1)
			{
			
			PlayerPrefs.SetInt("eduruby2", 1);
			PlayerPrefs.Save();
			
			playerpurchases.rubies+=10;
				}
		
		}
	}

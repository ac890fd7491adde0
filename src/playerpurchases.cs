/*
 * Holds the ruby count in a static field that other scripts change directly; it is loaded from the
 * PlayerPrefs key Ruby on Awake and written back about every three seconds.
 */
using UnityEngine;

public class playerpurchases : MonoBehaviour 
{
	
	public static int rubies;
	
	
		// Use this for initialization
	void Awake ()
	{
	
		// GetInt returns 0 when the key is missing, so a first run starts with no rubies.
		rubies= PlayerPrefs.GetInt("Ruby");
		
		
		
		}
	
	void FixedUpdate ()
	{
		
		// Only one save is pending at a time, so changes reach disk up to three seconds late.
		if(!IsInvoking ("rubysync"))
			{
			 
			Invoke ("rubysync", 3f);	
	
			}
		}
	
	void rubysync()
	{
	PlayerPrefs.SetInt("Ruby",rubies);
	PlayerPrefs.Save();	
		}
	}

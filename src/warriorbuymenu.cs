/*
 * Toggles the warrior purchase menu: closing it hides all four buttons, and opening it shows only
 * those whose warrior has not been bought yet.
 */
using UnityEngine;

public class warriorbuymenu : MonoBehaviour
{
public GameObject Warrior1;
public GameObject Warrior2;
public GameObject Warrior3;
public GameObject Warrior4;
bool openmenu;

void OnClick()
{
		if (openmenu == true)
		{
		NGUITools.SetActive(Warrior1, false);
		NGUITools.SetActive(Warrior2, false);
		NGUITools.SetActive(Warrior3, false);
		NGUITools.SetActive(Warrior4, false);
		openmenu = false;
	}
	    else
		{
		// Warrior1 is tied to DonateTankAdded, Warrior2 to DonateDDAdded, Warrior3 to
		// WarriorSimpleAdded and Warrior4 to WarriorTankAdded.
		if(globalcontroller.DonateTankAdded == 0){
		NGUITools.SetActive(Warrior1, true);
		}
		if(globalcontroller.DonateDDAdded == 0){
		NGUITools.SetActive(Warrior2, true);	
		}
		if(globalcontroller.WarriorSimpleAdded == 0){
		NGUITools.SetActive(Warrior3, true);
		}
		if(globalcontroller.WarriorTankAdded == 0){
		NGUITools.SetActive(Warrior4, true);		
		}
		openmenu = true;
	}
}
}

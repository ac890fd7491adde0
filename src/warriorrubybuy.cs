/*
 * Follows the same purchase flow as warriormoneybuy but sets the DonateDD or DonateTank flags; the
 * cost is taken from globalcontroller.points.
 */
using UnityEngine;

public class warriorrubybuy : MonoBehaviour
{
public GameObject PanelToClose;
public GameObject ParentPanel;
public GameObject WarriorTypeGUI;
public int WarriorCostRuby;
public GameObject WarriorType;
public UILabel Damage;
public UILabel Health;
public UILabel Cost;
public UILabel Message;
public int isTank;

void Start()
{
	// Read once at Start, so stat changes made later are not shown.
	Damage.text = ""+WarriorType.GetComponent<WarriorAI>().damage;
	Health.text = ""+WarriorType.GetComponent<mobhealth>().MaxHealth;
	Cost.text = ""+WarriorCostRuby;
}
void OnClick()
{
	if(globalcontroller.points >= WarriorCostRuby)
	{
		globalcontroller.points -= WarriorCostRuby;
		NGUITools.SetActive(PanelToClose, false);
		NGUITools.AddChild(ParentPanel, WarriorTypeGUI);
			// isTank 0 sets DonateDDAdded and any other value sets DonateTankAdded; warriorbuymenu
			// then leaves that button hidden.
			if(isTank==0)
			{
			globalcontroller.DonateDDAdded = 1;			
			}
			else
			{
			globalcontroller.DonateTankAdded = 1;			
			}
	}
}
}

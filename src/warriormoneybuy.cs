/*
 * Shows a warrior's damage, health and cost, and on click buys it with the shared points when
 * there are enough.
 */
using UnityEngine;

public class warriormoneybuy : MonoBehaviour
{
public GameObject PanelToClose;
public GameObject ParentPanel;
public GameObject WarriorTypeGUI;
public int WarriorCostMoney;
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
	Cost.text = ""+WarriorCostMoney;
}
void OnClick()
{
	// With too few points nothing happens; with 12 points and a cost of 10, 2 remain.
	if(globalcontroller.points >= WarriorCostMoney)
	{
		globalcontroller.points -= WarriorCostMoney;
		NGUITools.SetActive(PanelToClose, false);
		NGUITools.AddChild(ParentPanel, WarriorTypeGUI);
			// isTank 0 sets WarriorSimpleAdded and any other value sets WarriorTankAdded, which
			// keeps that button hidden the next time warriorbuymenu opens.
			if(isTank==0)
			{
			globalcontroller.WarriorSimpleAdded = 1;
			}
			else
			{
			globalcontroller.WarriorTankAdded = 1;
			}
	}
}
}

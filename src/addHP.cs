/*
 * Button handler that spends shared points to add 15 to the warrior's MaxHealth, with a price that
 * starts at 5 and grows by 5 per purchase.
 */
using UnityEngine;

public class addHP : MonoBehaviour
{
	public GameObject Warrior;
	public UILabel labelHP;
	private int cost = 5;

	// Message
	public GameObject UpgradeMessage;
	private GameObject MessagePos;
	private GameObject mess;

	// Use this for initialization
	void Start()
	{
		labelHP.text = "" + cost;
	}

	void OnClick()
	{
		if (globalcontroller.points >= cost)
		{
			mobhealth WarriorInfo = Warrior.GetComponent<mobhealth>();
			globalcontroller.points = globalcontroller.points-cost;
			cost = cost+5;
			labelHP.text = "" + cost;
			// This handler assigns MaxHealth alone and does not set CurHealth.
			WarriorInfo.MaxHealth = WarriorInfo.MaxHealth+15.0f;


			// Message
			MessagePos = GameObject.FindGameObjectWithTag("Message");

			// Delete msg
			for (int i = 0; i < MessagePos.transform.childCount; i++)
				Destroy(MessagePos.transform.GetChild(i).gameObject);

			// Add msg
			mess = NGUITools.AddChild(MessagePos, UpgradeMessage);
			// The older message children were destroyed before this AddChild call, so the new
			// message is the one left under the Message object.
			mess.AddComponent<destroygo>();
		}
	}
}

/*
 * Button handler that spends shared points to add 10 to the warrior's damage, then replaces any
 * earlier upgrade message with a new one.
 */
using UnityEngine;

public class addDamage : MonoBehaviour
{
	public GameObject Warrior;
	public UILabel labelDamage;
	private int cost = 5;

	// Message
	public GameObject UpgradeMessage;
	private GameObject MessagePos;
	private GameObject mess;

	// Use this for initialization
	void Start()
	{
		labelDamage.text = "" + cost;
	}

	void OnClick()
	{
		if (globalcontroller.points >= cost)
		{
			WarriorAI WarriorInfo = Warrior.GetComponent<WarriorAI>();
			globalcontroller.points = globalcontroller.points-cost;
			// Each purchase raises the price by 5, so successive upgrades cost 5, 10, 15, and the
			// label is rewritten with the new price.
			cost = cost+5;
			WarriorInfo.damage = WarriorInfo.damage+10.0f;
			labelDamage.text = "" + cost;


			// Message
			MessagePos = GameObject.FindGameObjectWithTag("Message");

			// Delete msg
			for (int i = 0; i < MessagePos.transform.childCount; i++)
				Destroy(MessagePos.transform.GetChild(i).gameObject);

			// Add msg
			mess = NGUITools.AddChild(MessagePos, UpgradeMessage);
			mess.AddComponent<destroygo>();
		}
	}
}

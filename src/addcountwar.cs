/*
 * Button handler that spends shared points to let warriorspawn field one more warrior, raising the
 * price by 5 each time and showing an upgrade message.
 */
using UnityEngine;

public class addcountwar : MonoBehaviour

{
	public GameObject WarriorPanel;
	private int cost = 5;
	public UILabel labelCount;

	// Message
	public GameObject UpgradeMessage;
	private GameObject MessagePos;
	private GameObject mess;

	void OnClick()
	{
warriorspawn WarPanel = WarriorPanel.GetComponent<warriorspawn>();
		if (globalcontroller.points >= cost)
		{

			globalcontroller.points = globalcontroller.points-cost;
			cost = cost+5;
			WarPanel.maxwar = WarPanel.maxwar+1;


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

	void FixedUpdate() {

		// The price label is rewritten every physics step rather than only after a purchase, so it
		// shows 5 from the start.
		labelCount.text = "" + cost;

	}
}

/*
 * Shows the warrior's current WarriorAI damage in a label, refreshed every physics step.
 */
using UnityEngine;

public class countDamage : MonoBehaviour {
	public GameObject Warrior;
	public UILabel Damagelabel;

	void FixedUpdate () {
		WarriorAI WarriorInfo = Warrior.GetComponent<WarriorAI>();
		Damagelabel.text = "" + WarriorInfo.damage;
	}
}

/*
 * Shows the warrior's mobhealth MaxHealth in a label, refreshed every physics step.
 */
using UnityEngine;

public class countMaxhp : MonoBehaviour {
	public GameObject Warrior;
	public UILabel HPlabel;
	void FixedUpdate ( ) {
		mobhealth WarriorInfo = Warrior.GetComponent<mobhealth>();
		HPlabel.text = "" + WarriorInfo.MaxHealth;
	}
}

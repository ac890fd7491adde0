/*
 * Stores its GameObject statically in Awake, so ChatParticipant.Start can parent bubbles under it.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/HUD Root")]
public class HUDRoot : MonoBehaviour
{
	static public GameObject go;

	void Awake () { go = gameObject; }
}

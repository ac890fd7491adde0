// A small replacement for the parts of the NGUI asset that the game's scripts call (labels,
// sliders, NGUITools, the item slot, the follow target and the chat bubbles' manager), written
// from those callers. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	float mValue;

	/// <summary>Kept within 0..1.</summary>
	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp(value, 0, 1); }
	}
}

static public class NGUITools
{
	/// <summary>A clone of the prefab under parent, with local position zero, scale one and the parent's layer.</summary>
	static public GameObject AddChild(GameObject parent, GameObject prefab)
	{
		var child = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one;
		child.layer = parent.layer;
		return child;
	}

	static public void SetActive(GameObject go, bool state) { go.SetActive(state); }

	/// <summary>Both ends included.</summary>
	static public int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}

/// <summary>A slot that a player clicks to swap the item held on the cursor with its own.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem mHeldItem;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { mHeldItem = Replace(mHeldItem); }
}

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;

	void Update () { if (target != null) transform.position = target.position; }
}

public class HUDText : MonoBehaviour
{
}

public class ChatManager : MonoBehaviour
{
	static public ChatManager instance;
	public List<ChatParticipant> participants = new List<ChatParticipant>();

	void Awake () { instance = this; }

	public void AddParticipant (ChatParticipant participant) { participants.Add(participant); }
}

using UnityEngine;

/// <summary>
/// Used as a base script for objects that want to participate in the chat system. For example the chat bubbles.
/// </summary>

[AddComponentMenu("NGUI/Examples/Chat Participant")]
public class ChatParticipant : MonoBehaviour
{
	public GameObject prefab;		// This prefab will be created as a child of the "HUD Root"
	public Transform lookAt;		// The NGUI label that will accumulate all the text will be attached to this transform

	void Start ()
	{
		// HUDRoot.go is only set once a HUDRoot has run Awake; without one there is nowhere to
		// parent the bubble, so this component removes itself.
		if (HUDRoot.go == null)
		{
			Destroy(this);
		}
		else
		{
			// Create the chat bubble prefab
			GameObject child = NGUITools.AddChild(HUDRoot.go, prefab);

			// We want to keep track of this HUDText, so we get it later
			mText = child.GetComponentInChildren<HUDText>();

			// Make the HUDText follow this object
			child.AddComponent<UIFollowTarget>().target = transform;

			// If we have a chat manager, add ourselves to it and handle the rest in there
			if (ChatManager.instance != null) ChatManager.instance.AddParticipant(this);
		}
	}

	// We save the HUDText here when we get it above
	public HUDText hudText { get { return mText; } }

	/// <summary>
	/// Stays null if the prefab has no HUDText among its children.
	/// </summary>
	HUDText mText; // Used to store a reference to the HUDText we get above.
}

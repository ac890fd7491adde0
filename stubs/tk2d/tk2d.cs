// A small replacement for the parts of the 2D Toolkit asset that the game's scripts call,
// written from those callers. Nothing is drawn.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	/// <summary>The name of the clip that plays.</summary>
	public string CurrentClip { get; private set; }

	public void Play(string name) { CurrentClip = name; }
}

public class tk2dCamera : MonoBehaviour
{
	public class Settings
	{
		public float orthographicPixelsPerMeter = 100;
	}

	public Settings CameraSettings = new Settings();
}

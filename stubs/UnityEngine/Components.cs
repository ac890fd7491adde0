// A stand-in for the Unity engine's built-in components (Collider, Light, AudioSource, Camera)
// and Screen: only what the game's scripts call, not a rebuild of Unity. Nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	/// <summary>A sphere of radius round its object.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unitsPerPixel = orthographicSize * 2 / Screen.height;
			var offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * unitsPerPixel;
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
}

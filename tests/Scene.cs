using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a scene would: fields are set before the object wakes.</summary>
static class Scene
{
	/// <summary>An empty scene at time 0 with no saved prefs.</summary>
	public static void Fresh()
	{
		File.Delete("PlayerPrefs.txt");
		Engine.Reset();
	}

	public static T Add<T>(Action<T> setup = null, string name = "object") where T : Component
	{
		var go = new GameObject(name);
		go.SetActive(false);
		var component = go.AddComponent<T>();
		if (setup != null) setup(component);
		go.SetActive(true);
		return component;
	}

	public static UILabel Label() { return new GameObject("label").AddComponent<UILabel>(); }

	public static GameObject Inactive(string name = "panel")
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	public static void Click(Component target) { target.gameObject.SendMessage("OnClick"); }
}

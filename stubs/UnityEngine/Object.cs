// A stand-in for the Unity engine's scene objects (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts call, not a rebuild of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && (object)a == b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return (object)this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Destroys at the end of the frame: a GameObject with its children, a component alone.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned in this stub; Unity also clones a component together
			// with its object.
			var clone = Engine.Clone((GameObject)original, null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Wake(clone);
			return clone;
		}

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Active().SelectMany(g => g.components).OfType<T>().ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Engine.persistent.Add(target as GameObject ?? ((Component)target).gameObject);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool inScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T GetComponentInChildren<T>()
		{
			// Inactive objects are searched here, unlike Unity, which by default skips components
			// on inactive objects.
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		/// <summary>Calls the method, private or not, on each MonoBehaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, methodName, value);
		}

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(g => g.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the named IEnumerator method up to its first yield; the engine resumes it.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Step(new Engine.Pending { owner = this, method = methodName, routine = (IEnumerator)Engine.Call(this, methodName, null) });
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(new Engine.Pending { owner = this, method = methodName }, time);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.pending.Any(p => p.owner == this && p.routine == null && p.method == methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>World position: the parent's position plus localPosition.</summary>
		public Vector3 position
		{
			// The parent's rotation and scale are ignored here; Unity applies both.
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		/// <summary>Keeps the world position; a child of an object outside the scene leaves the scene.</summary>
		public Transform parent
		{
			get { return mParent; }
			set
			{
				var world = position;
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null)
				{
					value.children.Add(this);
					if (!value.gameObject.inScene) Engine.Leave(gameObject);
				}
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }
		public void Rotate(Vector3 eulerAngles) { rotation.eulerAngles += eulerAngles; }
	}
}

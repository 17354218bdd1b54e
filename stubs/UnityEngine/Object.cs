// Stand-in for the Unity engine (4.x API): objects, components and behaviours, with only the
// members that src/ and the host (example/, tests/) call. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original) { return Loop.Instantiate(original); }
		public static void Destroy(Object obj) { Loop.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { Loop.Root(target).persistent = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, inScene, persistent, destroyed;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Loop.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			var before = new List<GameObject>();
			Loop.Tree(this, before);
			var was = before.ConvertAll(g => g.activeInHierarchy);
			activeSelf = value;
			for (int i = 0; i < before.Count; i++)
				if (was[i] != before[i].activeInHierarchy) Loop.Switched(before[i], !was[i]);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			Loop.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour b) received |= Loop.Call(b, methodName, value == null ? new object[0] : new[] { value });
			// Unity reports a missing receiver as an error, but this stub only writes it through
			// Debug.Log, so nothing fails on it.
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return Loop.Find(name); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In Unity, setting enabled calls OnEnable or OnDisable; here it is a plain field, so
		/// changing it runs no callback.
		/// </summary>
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(string methodName) { Loop.StartCoroutine(this, methodName); }
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			// Unity's parent setter keeps the world position by rewriting the local one, but this
			// stub keeps localPosition, so the object moves with its new parent.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		// Screen pixels and world units are one to one; scale is not applied.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public void Translate(float x, float y, float z)
		{
			localPosition = new Vector3(localPosition.x + x, localPosition.y + y, localPosition.z + z);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

// Stand-in for the Unity engine's built-in components (camera and physics, animation, sound, text),
// with only the members that src/ and the host call. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Ray(Vector3 origin) { this.origin = origin; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		// Screen pixels map one to one onto the world.
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position); }
	}

	/// <summary>A box of this size around its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (var go in Loop.Objects)
			{
				var box = go.GetComponent<Collider>();
				if (box == null) continue;
				var at = go.transform.position;
				// Unlike Unity's nearest hit, this takes the first object in Loop.Objects order
				// whose box holds the ray's origin in x and y.
				if (System.Math.Abs(ray.origin.x - at.x) <= box.size.x / 2 && System.Math.Abs(ray.origin.y - at.y) <= box.size.y / 2)
				{
					hitInfo.collider = box;
					return true;
				}
			}
			return false;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip = "";
		public string playing;

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name makes a new state here, where Unity gives null.
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play() { Play(clip); }
		public void Play(string animation)
		{
			playing = animation;
			Debug.Log(name + " plays animation " + animation);
		}
		public void Stop() { playing = null; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var value) && value; }
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool playOnAwake;
		public bool isPlaying;

		void Awake() { if (playOnAwake) Play(); }

		public void Play()
		{
			isPlaying = true;
			Debug.Log(name + " plays sound");
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}

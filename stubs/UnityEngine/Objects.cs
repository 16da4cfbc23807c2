// Stand-in for the Unity engine (not the engine itself): game objects, their components and the
// parent chain, with only the members that the game's scripts, the player and the other stand-ins call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes a component off its object for good; its coroutines stop.</summary>
		public static void Destroy (Object obj)
		{
			if (obj is Component component && component.gameObject != null) {
				component.gameObject.components.Remove (component);
				if (component is MonoBehaviour behaviour)
					Engine.StopCoroutines (behaviour);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Turning an object off stops the coroutines of the behaviours it and its children hold
		/// and calls their OnDisable; turned on, they start at the next frame.
		/// </summary>
		public void SetActive (bool value)
		{
			if (value == active)
				return;
			if (value) {
				active = true;
				return;
			}
			var stopped = Engine.objects.Where (o => o.activeInHierarchy && o.transform.IsUnder (transform))
				.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			active = false;
			foreach (var behaviour in stopped) {
				Engine.StopCoroutines (behaviour);
				if (behaviour.enabled)
					Engine.Send (behaviour, "OnDisable");
			}
		}

		public T GetComponent<T> () where T : class => components.OfType<T> ().FirstOrDefault ();

		internal T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		internal Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the frames resume it.</summary>
		public void StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		public static void print (object message) => Debug.Log (message);
	}

	/// <summary>World position is the parent's position plus the local offset.</summary>
	public class Transform : Component
	{
		internal Transform parent;
		internal Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		internal bool IsUnder (Transform ancestor) => this == ancestor || (parent != null && parent.IsUnder (ancestor));
	}
}

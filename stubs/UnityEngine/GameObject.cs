// Stand-in for the Unity engine, the host: objects, their components and the messages the
// engine sends to scripts by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// Copies an object with its children and components; given a component, returns the
		/// copy's component.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			GameObject copy = source.Copy (null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			if (component == null)
				return copy;
			return copy.components [source.components.IndexOf (component)];
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component> ();
		public Transform transform;
		public int layer;
		public bool activeSelf = true;
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)Attach (new Transform ());
			Engine.roots.Add (transform);
		}

		public static GameObject Find (string name)
		{
			return Engine.All ().Find (go => go.name == name);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)Attach ((Component)Activator.CreateInstance (typeof(T)));
		}

		public Component AddComponent (string className)
		{
			Type type = Type.GetType (className) ?? Type.GetType ("UnityEngine." + className);
			return Attach ((Component)Activator.CreateInstance (type));
		}

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			c.Send ("Awake", null);
			return c;
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.layer = layer;
			copy.activeSelf = activeSelf;
			foreach (Component c in components)
				if (c != transform)
					copy.Attach (c.Clone ());
			foreach (Transform child in transform)
				child.gameObject.Copy (copy.transform);
			return copy;
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on every component.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ())
				c.Send (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool startRan;

		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// This object's components of that type, then those of its active children, all the way down.
		/// </summary>
		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (Component c in gameObject.components)
				if (c is T)
					found.Add ((T)c);
			foreach (Transform child in transform)
				if (child.gameObject.activeSelf)
					found.AddRange (child.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			c.startRan = false;
			return c;
		}

		/// <summary>
		/// An exception inside a script is printed and the frame goes on, as the engine does.
		/// </summary>
		internal void Send (string methodName, object value)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		internal virtual void Animate (float deltaTime)
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}
}

// Stand-in for the Unity engine, the host: not the engine itself, only what the game's scripts
// call and what a host needs to drive them. Engine holds the scene and runs its frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<Transform> roots = new List<Transform> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		public static string[] layers = new string[32];
		internal static List<Object> destroyed = new List<Object> ();
		internal static string level;
		internal static double now;

		static Engine ()
		{
			layers [0] = "Default";
		}

		/// <summary>
		/// Clears everything, kept objects too, and builds the named scene.
		/// </summary>
		public static void Start (string scene)
		{
			roots.Clear ();
			destroyed.Clear ();
			now = 0;
			Load (scene);
		}

		/// <summary>
		/// The scripts' Updates, then the animation, then Destroy and LoadLevel.
		/// </summary>
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			now += deltaTime;
			foreach (GameObject go in All ())
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) {
						if (!c.startRan) {
							c.startRan = true;
							c.Send ("Start", null);
						}
						c.Send ("Update", null);
					}
			foreach (GameObject go in All ())
				foreach (Component c in go.components)
					c.Animate (deltaTime);
			foreach (Object o in destroyed) {
				Component c = o as Component;
				if (c != null)
					c.gameObject.components.Remove (c);
				GameObject go = o as GameObject;
				if (go != null) {
					go.transform.parent = null;
					roots.Remove (go.transform);
				}
			}
			destroyed.Clear ();
			if (level != null)
				Load (level);
		}

		/// <summary>
		/// Every active object of the scene, parents before their children.
		/// </summary>
		public static List<GameObject> All ()
		{
			List<GameObject> all = new List<GameObject> ();
			foreach (Transform t in roots.ToArray ())
				Add (t, all);
			return all;
		}

		static void Add (Transform t, List<GameObject> all)
		{
			if (!t.gameObject.activeSelf)
				return;
			all.Add (t.gameObject);
			foreach (Transform child in t)
				Add (child, all);
		}

		static void Load (string scene)
		{
			level = null;
			roots.RemoveAll (t => !t.gameObject.kept);
			scenes [scene] ();
		}

		/// <summary>
		/// Takes an object out of the scene and keeps it for Resources.Load.
		/// </summary>
		public static void AddPrefab (string path, GameObject prefab)
		{
			roots.Remove (prefab.transform);
			prefabs [path] = prefab;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.level = name;
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			return Engine.prefabs.GetValueOrDefault (path);
		}
	}

	public static class LayerMask
	{
		public static int NameToLayer (string layerName)
		{
			return Array.IndexOf (Engine.layers, layerName);
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}

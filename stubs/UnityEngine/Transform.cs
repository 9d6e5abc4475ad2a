// Stand-in for the Unity engine, the host: a transform holds the position and the children.
// Scale and rotation don't take part in the position.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		Transform mParent;
		List<Transform> children = new List<Transform> ();

		/// <summary>
		/// Keeps the world position. A transform with no parent is a root of the scene.
		/// </summary>
		public Transform parent {
			get { return mParent; }
			set {
				Vector3 p = position;
				Siblings ().Remove (this);
				mParent = value;
				Siblings ().Add (this);
				position = p;
			}
		}

		List<Transform> Siblings ()
		{
			return mParent != null ? mParent.children : Engine.roots;
		}

		public Vector3 position {
			get { return mParent != null ? mParent.position + localPosition : localPosition; }
			set { localPosition = mParent != null ? value - mParent.position : value; }
		}

		public int childCount { get { return children.Count; } }

		public Transform Find (string name)
		{
			return children.Find (c => c.gameObject.name == name);
		}

		public Transform FindChild (string name)
		{
			return Find (name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}
}

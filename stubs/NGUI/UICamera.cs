// Replacement for NGUI, written from what the game's scripts call: UICamera takes one pointer
// from the host, casts it against the scene's box colliders and sends the press, drag and drop
// messages.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static UICamera current;
	public static RaycastHit lastHit;
	public static int currentTouchID = -1;
	public bool stickyPress;
	static GameObject pressed;
	static Vector2 pointer;
	static bool dragged;

	void Awake ()
	{
		current = this;
	}

	public static void Down (float x, float y)
	{
		pointer = new Vector2 (x, y);
		dragged = false;
		pressed = Raycast ();
		if (pressed != null)
			pressed.SendMessage ("OnPress", true);
	}

	public static void Move (float x, float y)
	{
		Vector2 delta = new Vector2 (x - pointer.x, y - pointer.y);
		pointer = new Vector2 (x, y);
		if (pressed != null) {
			dragged = true;
			pressed.SendMessage ("OnDrag", delta);
		}
	}

	public static void Up ()
	{
		GameObject hit = Raycast ();
		// An object that was destroyed or left with its scene hears no more.
		if (pressed != null && Engine.All ().Contains (pressed)) {
			pressed.SendMessage ("OnPress", false);
			if (dragged && hit != null)
				hit.SendMessage ("OnDrop", pressed);
		}
		pressed = null;
	}

	/// <summary>
	/// The nearest enabled box under the pointer becomes lastHit.
	/// </summary>
	static GameObject Raycast ()
	{
		lastHit = new RaycastHit ();
		foreach (GameObject go in Engine.All ()) {
			BoxCollider box = go.GetComponent<BoxCollider> ();
			Vector3 p = go.transform.position;
			if (box != null && box.enabled && Mathf.Abs (pointer.x - p.x) <= box.size.x / 2 && Mathf.Abs (pointer.y - p.y) <= box.size.y / 2
				&& (lastHit.collider == null || p.z < lastHit.collider.transform.position.z))
				lastHit.collider = box;
		}
		return lastHit.collider != null ? lastHit.collider.gameObject : null;
	}
}

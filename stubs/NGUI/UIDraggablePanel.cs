// Replacement for NGUI, written from what the game's scripts call: a panel that scrolls
// sideways when its contents are dragged.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public Vector3 currentMomentum;
	Vector3 startPosition;

	void Awake ()
	{
		startPosition = transform.localPosition;
	}

	void Update ()
	{
		currentMomentum = currentMomentum * 0.5f;
	}

	public void Drag (Vector2 delta)
	{
		currentMomentum = new Vector3 (delta.x, 0f, 0f);
		transform.localPosition += currentMomentum;
	}

	public void ResetPosition ()
	{
		transform.localPosition = startPosition;
		currentMomentum = Vector3.zero;
	}
}

/// <summary>
/// Hands its object's drag to the UIDraggablePanel above it.
/// </summary>
public class UIDragPanelContents : MonoBehaviour
{
	void OnDrag (Vector2 delta)
	{
		Transform t = transform;
		while (t.GetComponent<UIDraggablePanel> () == null)
			t = t.parent;
		t.GetComponent<UIDraggablePanel> ().Drag (delta);
	}
}

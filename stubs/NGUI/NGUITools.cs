// Replacement for NGUI, written from what the game's scripts call: the grid, the tween, the
// widgets' data and the helpers. Nothing is drawn.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state)
	{
		go.SetActive (state);
	}

	/// <summary>
	/// A copy of the prefab under the parent, at local position zero, scale one and the parent's layer.
	/// </summary>
	public static GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate (prefab, Vector3.zero, Quaternion.identity);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}

	public static void MarkParentAsChanged (GameObject go)
	{
	}
}

/// <summary>
/// Lays its active children out in child order, cellWidth across and cellHeight down apart.
/// </summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth, cellHeight;
	public bool repositionNow;

	void Update ()
	{
		if (!repositionNow)
			return;
		repositionNow = false;
		int i = 0;
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf) {
				child.localPosition = new Vector3 (cellWidth * i, -cellHeight * i, 0f);
				i++;
			}
	}
}

/// <summary>
/// After Reset, Play moves localPosition from `from` to `to` over duration seconds.
/// </summary>
public class TweenPosition : MonoBehaviour
{
	public Vector3 from, to;
	public float duration = 1f;
	float factor;
	bool playing;

	public void Reset ()
	{
		factor = 0f;
	}

	public void Play (bool forward)
	{
		playing = forward;
	}

	void Update ()
	{
		if (!playing)
			return;
		factor += Time.deltaTime / duration;
		playing = factor < 1f;
		transform.localPosition = from + (to - from) * (playing ? factor : 1f);
	}
}

public class DragDropRoot : MonoBehaviour
{
	public static Transform root;

	void Awake ()
	{
		root = transform;
	}
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

using UnityEngine;

public class TaskPanel : MonoBehaviour {


	// Use this for initialization
	void Start () {
		UIDraggablePanel component = GetComponent<UIDraggablePanel> ();
		// Snaps the draggable panel back to its start position when the scene loads.
		component.ResetPosition ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

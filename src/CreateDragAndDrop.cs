/*
 * Turns a list entry into a draggable item when it is held for about one second while the scroll
 * panel stays still. Update polls the panel's momentum each frame and counts down a timer that
 * OnPress starts. When the timer runs out, ConvertToDragObject swaps the scroll components for
 * DragDropItemCustom.
 */
using UnityEngine;

public class CreateDragAndDrop : MonoBehaviour
{
	public Transform dropItem;
	float timeSincePress = 0;
	bool contando = false;
	bool hizoDrag = false;

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
				UIDraggablePanel panel = GameObject.Find ("UIPanel (Clipped View)").GetComponent<UIDraggablePanel> ();
						// Horizontal momentum above 0.03 means this press is scrolling the list,
						// so the hold is cancelled and the sprite shrinks back.
						if (Mathf.Abs (panel.currentMomentum.x) > 0.03f) {
								hizoDrag = true;
								Debug.Log (panel.currentMomentum.x);
								transform.Find ("UISlicedSprite").localScale = new Vector3 (60, 60, 1);

						}
		if (contando && !hizoDrag) {
			timeSincePress -= Time.deltaTime;
		} 
			if (!hizoDrag){
				// Example: a press sets the timer to 1, and after one second of held frames it
				// drops below 0; resetting it to 2 with counting off stops this from firing again.
				if (timeSincePress < 0) {
					timeSincePress = 2;
					contando = false;
					hizoDrag = false;
					ConvertToDragObject ();
				}
			}
	
	}
	void OnPress(bool pressed){
		contando = pressed;
		if (pressed) {

			timeSincePress = 1;
			contando = true;
			hizoDrag = false;
			transform.Find ("UISlicedSprite").localScale = new Vector3 (80, 80, 1);

				
		} else {
			timeSincePress = 1;
			contando = false;
			hizoDrag = false;
			transform.Find ("UISlicedSprite").localScale = new Vector3 (60, 60, 1);
		}
	}
	void ConvertToDragObject(){
		Destroy(GetComponent<UIDragPanelContents>());
		Destroy(GetComponent<BoxCollider>());
		gameObject.AddComponent("DragDropItemCustom");
		GetComponent<DragDropItemCustom>().prefab =  dropItem.gameObject;
		NGUITools.SetActive(transform.FindChild("UISlicedSpriteDragDrop").gameObject, true);
		
		GameObject dragView = GameObject.Find("UIGrid (DragView)");
		UIGrid LaGrid = dragView.GetComponent<UIGrid>();
		LaGrid.repositionNow = true;
	}
}

using UnityEngine;
/// <summary>
/// This script, when attached to a collider turns it into a container for dragged items.
/// </summary>

[AddComponentMenu("Task Ordering/Drag and Drop Surface Custom")]
public class DragDropSurfaceCustom : MonoBehaviour
{
		public DragDropItemCustom objDrag;
		public bool 		taskPlaced;

		void OnDrop (GameObject go)
	{
	}

		void OnPress (bool isDown) {
			// Only a filled slot reacts: it deletes its copy, returns the entry to the list and
			// frees itself.
			if (isDown && objDrag != null) {
				GameObject g = transform.FindChild("DroppedItem(Clone)").gameObject;
				Destroy(g);
				objDrag.RepositionItem();
				objDrag.gameObject.SetActive(true);
				objDrag = null;
				taskPlaced = false;
			}
		}
}

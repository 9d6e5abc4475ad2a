/*
 * Moves a converted entry with the pointer and, on release, either places a copy in a free
 * DragDropSurfaceCustom or returns the entry to its list. Awake records the list parent. OnDrag
 * moves the item under DragDropRoot on the first movement and then follows the pointer. Releasing
 * the press calls Drop. RepositionItem undoes ConvertToDragObject and removes this component, and
 * the surface calls it when its placed copy is pressed.
 */
using UnityEngine;
/// <summary>
/// Attach to items playing the role of dragged objects. Items must be parented by a panel.
/// </summary>

[AddComponentMenu("Task Ordering/Drag and Drop Item Custom")]
public class DragDropItemCustom : MonoBehaviour
{

		public GameObject prefab;
		Transform mTrans;
		bool 		mIsDragging = false;
		bool mSticky;
		Transform mParent;

		void UpdateGrid ()
		{
				GameObject dragView = GameObject.Find ("UIGrid (DragView)");
				UIGrid LaGrid = dragView.GetComponent<UIGrid> ();
				LaGrid.repositionNow = true;
		}

		void Drop ()
		{
				// Is there a droppable container?
				Collider col = UICamera.lastHit.collider;
				// The surface is taken from whatever collider the pointer was over at release, and
				// is null when nothing was hit.
				DragDropSurfaceCustom surface = (col != null) ? col.gameObject.GetComponent<DragDropSurfaceCustom>() : null;

				// Free container found -- place a copy in it and hide this item
				if (surface != null && !surface.taskPlaced) {
						// The placed copy is the prefab plus a clone of this item's "Sprite"
						// child, drawn at z -0.5 so it sits in front.
						GameObject drop = NGUITools.AddChild (surface.gameObject, prefab);
						GameObject ChildSprite = transform.FindChild("Sprite").gameObject;
						GameObject child = NGUITools.AddChild(drop, ChildSprite);
						drop.transform.position = surface.transform.position;
						child.transform.position = new Vector3(drop.transform.position.x,drop.transform.position.y, -0.5f);
						child.transform.localScale = new Vector3(60,60,1);
						surface.taskPlaced = true;
						surface.objDrag = this;
						// The original is detached and hidden, and the surface keeps a reference
						// in objDrag so it can bring it back later.
						gameObject.transform.parent = null;
						gameObject.SetActive(false);
						UpdateGrid ();
						NGUITools.MarkParentAsChanged (gameObject);
				}
				else {
						RepositionItem ();
				}
		}

		public void RepositionItem()
		{
			// mParent is the list the entry sat in when it was picked up.
			mTrans.parent = mParent;
			NGUITools.SetActive(transform.FindChild("UISlicedSpriteDragDrop").gameObject, false);
			gameObject.AddComponent("UIDragPanelContents");
			gameObject.AddComponent("BoxCollider");
			GetComponent<BoxCollider>().size = new Vector3(60,60,0);
			// Removing this component returns the entry to plain scroll behaviour, so dragging it
			// again needs another hold.
			Destroy(GetComponent<DragDropItemCustom>());
			UpdateGrid ();
			NGUITools.MarkParentAsChanged (gameObject);
		}

		void Awake ()
		{
			mTrans = transform;
			mParent = mTrans.parent;
		}

		void OnDrag (Vector2 delta)
		{
			// Touch IDs of -2 and below are ignored, so only pointers above that value move the
			// item.
			if (enabled && UICamera.currentTouchID > -2)
			{
				if (!mIsDragging)
				{
						mIsDragging = true;
						// On the first movement the item moves under DragDropRoot and its z is set
						// to 0.
						mTrans.parent = DragDropRoot.root;
						Vector3 pos = mTrans.localPosition;
						pos.z = 0f;
						mTrans.localPosition = pos;
						NGUITools.MarkParentAsChanged (gameObject);
				}
				else
				{
						mTrans.localPosition += (Vector3) delta;
				}
			}
		}

		void OnPress (bool isPressed)
		{
			if (enabled)
			{
					if (isPressed)
					{
							// Sticky press keeps events on this item while the pointer leaves it,
							// and this item clears the flag only if it was the one that set it.
							if (!UICamera.current.stickyPress)
							{
									mSticky = true;
									UICamera.current.stickyPress = true;
							}
					}
					else if (mSticky)
					{
							mSticky = false;
							UICamera.current.stickyPress = false;
					}
					mIsDragging = false;
					Collider col = collider;
					// The collider is off while pressed so that the hit found at release is the
					// surface underneath, not this item.
					if (col != null) col.enabled = !isPressed;
					// Left mouse button released?
					if (!isPressed) Drop ();
			}
		}
}

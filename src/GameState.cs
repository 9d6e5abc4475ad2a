/*
 * Saves the player's task order before a scene change: SetOrderedTasks reads sprite names from the
 * task grid into a static list that later scenes read.
 */
using UnityEngine;
using System.Collections;

public class GameState : MonoBehaviour {

	
	

	public static ArrayList orderedTasks;



	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
	}

	public static void SetOrderedTasks () {
		GameObject taskList = GameObject.Find("UIGrid Tasks");
		orderedTasks = new ArrayList ();
		for (int i=0; i<taskList.transform.childCount; i++){
			// Slots are found by name, Item 0 upward; slots with no dropped item are skipped.
			Transform secondLayerTask = taskList.transform.FindChild("Item "+i).FindChild("DroppedItem(Clone)");
			if(secondLayerTask != null) {
				orderedTasks.Add(secondLayerTask.FindChild("Sprite(Clone)").gameObject.GetComponent<UISprite>().spriteName);
			}
		}
	}


}

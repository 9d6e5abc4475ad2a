/*
 * Builds the playback scene from the saved task order. It adds one icon per task to the task log,
 * looks up the outcome prefab for that sequence and instantiates it. It then hands the prefab to
 * the playback manager, which starts the first step.
 */
using UnityEngine;
using System.Collections.Generic;

	

public class LoadTasks : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		TaskLogic.LoadGameDatabase ();

		GameObject taskLog = GameObject.Find("Grid - Tasks");
		List<string> taskSprites = new List<string>();

		// orderedTasks must already hold the order saved by SetOrderedTasks in the previous scene.
		for (int i=0; i < GameState.orderedTasks.Count; i++) {
			string taskSprite = (string)GameState.orderedTasks[i];
			GameObject spriteTask = (GameObject)Resources.Load("Sprite - Task");
			GameObject taskIcon = NGUITools.AddChild(taskLog, spriteTask);
			taskIcon.transform.localScale = new Vector3(80, 80, 1f);
			taskIcon.GetComponent<UISprite>().spriteName = taskSprite;
			taskSprites.Add(taskSprite);
		}
		
	
		
		GameObject outcomePrefab = (GameObject)Resources.Load ("TaskOutcomes/" + TaskLogic.LoadOutcomeId(taskSprites));
		Transform outcome = (Transform)Object.Instantiate (outcomePrefab.transform, new Vector3 (0, 0, 0), Quaternion.identity);

		TaskPlaybackManager taskP = GameObject.Find ("PlaybackManager").GetComponent<TaskPlaybackManager> ();
		taskP.tasksPrefab = outcome.gameObject;
		// The log moves up once here, and once more each time a step ends.
		taskP.AdvanceTaskLog();
		taskP.PlayNextTask ();
		taskLog.GetComponent<UIGrid> ().repositionNow = true;
		taskLog.transform.position = new Vector3 (0, -110, 0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

// The host's part, as the editor would have saved it: the project's layers, the prefabs under
// Resources and the two scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Sets the game up and loads "TaskOrdering"; its first frame is the caller's.
	/// </summary>
	public static void Start ()
	{
		// Layer 8 gets the name "Hidden" so that LayerMask.NameToLayer("Hidden") finds index 8,
		// the layer PerfectOrder gives every step.
		Engine.layers [8] = "Hidden";
		// Engine.Load clears the scene of unkept roots and then runs one of these actions to build
		// the next scene.
		Engine.scenes ["TaskOrdering"] = TaskOrdering;
		Engine.scenes ["TaskPlayback"] = TaskPlayback;
		// The new GameObject has already added itself to Engine.roots, and AddPrefab takes it out
		// again. The prefabs must be registered before Engine.Start, because TaskOrdering loads
		// "DroppedItem" while it builds the scene.
		Engine.AddPrefab ("DroppedItem", new GameObject ("DroppedItem"));
		GameObject icon = new GameObject ("Sprite - Task");
		icon.AddComponent<UISprite> ();
		Engine.AddPrefab ("Sprite - Task", icon);
		// PerfectOrder calls Tasks, so the database is loaded here, before any scene exists.
		Engine.AddPrefab ("TaskOutcomes/outcome-perfect-order", PerfectOrder ());
		// No frame runs here, so Start and Update have not been called yet when this returns.
		Engine.Start ("TaskOrdering");
	}

	/// <summary>
	/// The parent must be set before localPosition. The parent setter keeps the world position,
	/// which would leave a wrong local offset. A null parent leaves the object a root.
	/// </summary>
	static GameObject Child (GameObject parent, string name, float x, float y)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent != null ? parent.transform : null;
		go.transform.localPosition = new Vector3 (x, y, 0f);
		return go;
	}

	/// <summary>
	/// Every task that the game's database names, in the database's order.
	/// </summary>
	static List<string> Tasks ()
	{
		TaskLogic.LoadGameDatabase ();
		List<string> tasks = new List<string> ();
		AddTasks (TaskLogic.possibleOutcomes, tasks);
		// Distinct keeps the first occurrence of a name that appears at several levels.
		return tasks.Distinct ().ToList ();
	}

	/// <summary>
	/// Adds every key at every depth. A value is followed only when it is itself a Hashtable, and
	/// other values are not added.
	/// </summary>
	static void AddTasks (Hashtable level, List<string> tasks)
	{
		foreach (DictionaryEntry entry in level) {
			tasks.Add ((string)entry.Key);
			if (entry.Value is Hashtable)
				AddTasks ((Hashtable)entry.Value, tasks);
		}
	}

	static void TaskOrdering ()
	{
		// UICamera's and DragDropRoot's Awake run inside AddComponent and set their statics at
		// once.
		new GameObject ("GameState").AddComponent<GameState> ();
		new GameObject ("UICamera").AddComponent<UICamera> ();
		new GameObject ("DragDropRoot").AddComponent<DragDropRoot> ();
		GameObject panel = Child (null, "UIPanel (Clipped View)", -160, 100);
		panel.AddComponent<UIDraggablePanel> ();
		panel.AddComponent<TaskPanel> ();
		GameObject list = Child (panel, "UIGrid (DragView)", 0, 0);
		// With repositionNow set, the first frame lays the entries out 80 apart from the panel's x
		// of -160, giving x = -160, -80, 0, 80, 160.
		UIGrid grid = list.AddComponent<UIGrid> ();
		grid.cellWidth = 80;
		grid.repositionNow = true;
		Random random = new Random ();
		// Each task is sorted by a fresh random key, so the list order changes from run to run.
		foreach (string task in Tasks ().OrderBy (t => random.Next ())) {
			GameObject entry = Child (list, task, 0, 0);
			// This box is what UICamera.Raycast hits. It spans 60 units, centred on the entry.
			entry.AddComponent<BoxCollider> ().size = new Vector3 (60, 60, 0);
			entry.AddComponent<UIDragPanelContents> ();
			entry.AddComponent<CreateDragAndDrop> ().dropItem = ((GameObject)Resources.Load ("DroppedItem")).transform;
			Child (entry, "UISlicedSprite", 0, 0).transform.localScale = new Vector3 (60, 60, 1);
			Child (entry, "UISlicedSpriteDragDrop", 0, 0).SetActive (false);
			Child (entry, "Sprite", 0, 0).AddComponent<UISprite> ().spriteName = task;
		}
		// The slots sit at x = -180 + 90·i, y = -50. Each 80-wide box covers ±40, so slot 0 spans
		// x -220 to -140.
		GameObject slots = Child (null, "UIGrid Tasks", -180, -50);
		for (int i = 0; i < 5; i++) {
			GameObject slot = Child (slots, "Item " + i, 90 * i, 0);
			slot.AddComponent<BoxCollider> ().size = new Vector3 (80, 80, 0);
			slot.AddComponent<DragDropSurfaceCustom> ();
		}
		GameObject timer = Child (null, "Timer", 0, 250);
		timer.AddComponent<RemainingTime> ().countDownSeconds = 120;
		Child (timer, "Time Text", 0, 0).AddComponent<UILabel> ();
		Child (timer, "Time Left", 0, -40);
		GameObject start = Child (null, "Start Button", 0, -180);
		start.AddComponent<BoxCollider> ().size = new Vector3 (160, 60, 0);
		start.AddComponent<StartTaskPlayback> ();
	}

	static void TaskPlayback ()
	{
		GameObject log = Child (null, "Grid - Tasks", 0, 0);
		log.AddComponent<UIGrid> ().cellHeight = 110;
		log.AddComponent<TweenPosition> ().to = new Vector3 (0, -110, 0);
		new GameObject ("PlaybackManager").AddComponent<TaskPlaybackManager> ();
		new GameObject ("LoadTasks").AddComponent<LoadTasks> ();
	}

	/// <summary>
	/// One step a task, all hidden: Animator steps that run for two seconds, and between them
	/// Animation steps with two clips of a second each.
	/// </summary>
	static GameObject PerfectOrder ()
	{
		GameObject outcome = new GameObject ("outcome-perfect-order");
		List<string> tasks = Tasks ();
		for (int i = 0; i < tasks.Count; i++) {
			GameObject step = Child (outcome, tasks [i], 0, 0);
			// Every step starts on the "Hidden" layer.
			step.layer = 8;
			step.AddComponent<PlaybackTask> ().order = i;
			// Even indices get an Animator that goes to Run when the "Anim" bool is set and
			// returns to Idle after 2 s. Odd indices get an Animation with two 1 s clips.
			if (i % 2 == 0) {
				Animator animator = step.AddComponent<Animator> ();
				animator.state = "Base Layer.Idle";
				animator.transitions.Add (new AnimatorTransition { from = "Base Layer.Idle", to = "Base Layer.Run", when = "Anim" });
				animator.transitions.Add (new AnimatorTransition { from = "Base Layer.Run", to = "Base Layer.Idle", exitTime = 2f });
			} else {
				Animation animation = step.AddComponent<Animation> ();
				animation.clips.Add (new AnimationState { name = "Reach", length = 1f });
				animation.clips.Add (new AnimationState { name = "Work", length = 1f });
			}
		}
		return outcome;
	}
}

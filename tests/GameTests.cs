// One test a job of ../shared/JOBS.md, through the scenes that example/ builds, pointer input
// through UICamera and frames run by the engine stand-in. Its state is static: one class, each
// test starting the game afresh.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so each test gets its own log. The engine and
/// GameState are static, which is why each test calls Scenes.Start.
/// </summary>
public class GameTests
{
	/// <summary>
	/// This is the only order that LoadOutcomeId maps to "outcome-perfect-order", as the outcome
	/// test checks.
	/// </summary>
	static readonly string[] perfectOrder = { "task-incision", "task-disecar-pinza", "task-disecar-dedo", "task-alistar-tubo", "task-meter-tubo" };
	StringWriter log = new StringWriter ();

	void Begin ()
	{
		// Debug.Log writes to Console, and Component.Send logs script exceptions through it.
		// Capturing the output lets tests assert that no "Exception" appears.
		Console.SetOut (log);
		Scenes.Start ();
		Engine.Frame (0.02f);
	}

	static void Frames (float seconds)
	{
		// The seconds are rounded to whole 0.02 s frames: 1.1 s gives 55 frames and 5.5 s gives
		// 275.
		for (int i = (int)Math.Round (seconds / 0.02f); i > 0; i--)
			Engine.Frame (0.02f);
	}

	static Transform Find (string name)
	{
		GameObject go = GameObject.Find (name);
		return go != null ? go.transform : null;
	}

	/// <summary>
	/// Each input is followed by one frame, so scripts' Updates see it before the next step.
	/// </summary>
	static void Down (Vector3 p)
	{
		UICamera.Down (p.x, p.y);
		Engine.Frame (0.02f);
	}

	static void Move (Vector3 p)
	{
		UICamera.Move (p.x, p.y);
		Engine.Frame (0.02f);
	}

	static void Up ()
	{
		UICamera.Up ();
		Engine.Frame (0.02f);
	}

	/// <summary>
	/// A 1.1 s hold turns the entry into a dragged item. Moving marks the press as a drag, so on
	/// release UICamera sends OnDrop to the box under the pointer.
	/// </summary>
	static void Place (string task, Vector3 to)
	{
		Down (Find (task).position);
		Frames (1.1f);
		Move (to);
		Up ();
	}

	[Fact]
	public void ScrollingMovesThePanelSidewaysAndTaskPanelPutsItAtItsStart ()
	{
		Scenes.Start ();
		Transform panel = Find ("UIPanel (Clipped View)");
		// The offset is applied before the first frame, so TaskPanel's Start or Update must reset
		// it for the next line to pass.
		panel.localPosition += new Vector3 (50, 0, 0);
		Engine.Frame (0.02f);
		Assert.Equal (-160f, panel.position.x);
		Down (Find ("task-incision").position);
		Move (Find ("task-incision").position + new Vector3 (30, 0, 0));
		Assert.Equal (-130f, panel.position.x);
		Assert.True (panel.GetComponent<UIDraggablePanel> ().currentMomentum.x > 1f);
		Up ();
		Frames (1f);
		// After release, UIDraggablePanel halves momentum each frame. A 30 unit drag falls to
		// about 0.029 after ten frames, and 1 s is 50 frames.
		Assert.True (Mathf.Abs (panel.GetComponent<UIDraggablePanel> ().currentMomentum.x) < 0.03f);
	}

	[Fact]
	public void LongPressMakesADraggedObjectAndAScrollCancelsIt ()
	{
		Begin ();
		Transform entry = Find ("task-incision");
		Down (entry.position);
		Frames (1.1f);
		Assert.NotNull (entry.GetComponent<DragDropItemCustom> ());
		Assert.Null (entry.GetComponent<UIDragPanelContents> ());
		Assert.Null (entry.GetComponent<BoxCollider> ());
		Assert.True (entry.Find ("UISlicedSpriteDragDrop").gameObject.activeSelf);
		// Let go without a drag: back into the list, to be picked up again.
		Up ();
		Assert.Same (Find ("UIGrid (DragView)"), entry.parent);
		// Returned to the grid as its last child, the entry lands at x = -160 + 4·80 = 160.
		Assert.Equal (-160f + 4 * 80, entry.position.x);
		Assert.False (entry.Find ("UISlicedSpriteDragDrop").gameObject.activeSelf);
		Down (entry.position);
		Frames (1.1f);
		Assert.NotNull (entry.GetComponent<DragDropItemCustom> ());
		Up ();
		Transform other = Find ("task-meter-tubo");
		Down (other.position);
		// A move before the long press ends counts as a scroll, so no dragged item is made.
		Move (other.position + new Vector3 (5, 0, 0));
		Frames (1.1f);
		Assert.Null (other.GetComponent<DragDropItemCustom> ());
	}

	[Fact]
	public void DropOnAFreeSlotPlacesTheTaskAndElsewhereSendsItBack ()
	{
		Begin ();
		Transform slot = Find ("Item 0");
		Place ("task-incision", slot.position);
		// Object.Instantiate appends "(Clone)" to the name of each root copy it makes.
		Transform copy = slot.Find ("DroppedItem(Clone)").Find ("Sprite(Clone)");
		Assert.Equal ("task-incision", copy.GetComponent<UISprite> ().spriteName);
		Assert.Null (Find ("task-incision"));
		Assert.Equal (4, Find ("UIGrid (DragView)").childCount);
		Place ("task-meter-tubo", slot.position);
		// At (0, 0) no box is hit. The slots cover y -90 to -10 and the entries sit at y = 100, so
		// no OnDrop is sent.
		Place ("task-alistar-tubo", new Vector3 (0, 0, 0));
		foreach (string task in new[] { "task-meter-tubo", "task-alistar-tubo" }) {
			Assert.Same (Find ("UIGrid (DragView)"), Find (task).parent);
			Assert.Null (Find (task).GetComponent<DragDropItemCustom> ());
		}
		// The slot keeps only its first task, and the later drop is sent back to the list.
		Assert.Equal (1, slot.childCount);
	}

	[Fact]
	public void PressingAFilledSlotTakesTheTaskBack ()
	{
		Begin ();
		Transform slot = Find ("Item 1");
		Place ("task-incision", slot.position);
		Down (slot.position);
		Up ();
		Assert.Equal (0, slot.childCount);
		Assert.False (slot.GetComponent<DragDropSurfaceCustom> ().taskPlaced);
		Assert.Same (Find ("UIGrid (DragView)"), Find ("task-incision").parent);
		Down (Find ("Item 2").position);
		Up ();
		Assert.Equal (5, Find ("UIGrid (DragView)").childCount);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void CountdownShowsTimeLeftRoundedUpAndEndsInPlayback ()
	{
		Begin ();
		Frames (5.5f);
		// 114.5 s remain, which rounds up to 115 s, shown as 01:55.
		Assert.Equal ("01:55", Find ("Time Text").GetComponent<UILabel> ().text);
		Assert.Equal (964f * 114.5f / 120f, Find ("Time Left").localScale.x, 1);
		Place ("task-disecar-dedo", Find ("Item 3").position);
		// The countdown runs out here and TaskPlayback loads. Unkept roots such as Timer are
		// dropped at the load.
		Frames (120f);
		Assert.Null (Find ("Timer"));
		Assert.NotNull (Find ("Grid - Tasks"));
		Assert.Equal (new[] { "task-disecar-dedo" }, GameState.orderedTasks.Cast<string> ());
	}

	[Fact]
	public void StartButtonCapturesTheOrderSkippingEmptySlots ()
	{
		Begin ();
		Place ("task-meter-tubo", Find ("Item 0").position);
		Place ("task-incision", Find ("Item 2").position);
		Down (Find ("Start Button").position);
		Up ();
		// Slots are read from Item 0 to Item 4, and the empty Item 1 adds nothing.
		Assert.Equal (new[] { "task-meter-tubo", "task-incision" }, GameState.orderedTasks.Cast<string> ());
		Assert.NotNull (Find ("GameState"));
		Assert.NotNull (Find ("Grid - Tasks"));
	}

	[Fact]
	public void OutcomeIsFoundForThePerfectOrderOnly ()
	{
		TaskLogic.LoadGameDatabase ();
		Assert.Equal ("outcome-perfect-order", TaskLogic.LoadOutcomeId (perfectOrder.ToList ()));
		Assert.Null (TaskLogic.LoadOutcomeId (perfectOrder.Take (3).ToList ()));
		Assert.Null (TaskLogic.LoadOutcomeId (perfectOrder.Reverse ().ToList ()));
	}

	[Fact]
	public void PerfectOrderPlaysBackOneStepAtATime ()
	{
		Begin ();
		for (int i = 0; i < perfectOrder.Length; i++)
			Place (perfectOrder [i], Find ("Item " + i).position);
		Down (Find ("Start Button").position);
		Up ();
		Transform icons = Find ("Grid - Tasks");
		Assert.Equal (perfectOrder, icons.Cast<Transform> ().Select (t => t.GetComponent<UISprite> ().spriteName));
		Transform[] steps = Find ("outcome-perfect-order(Clone)").Cast<Transform> ().ToArray ();
		string played = "";
		for (int frame = 0; frame < 800; frame++) {
			// A step counts as shown when it is on layer 0. Each name is appended once, in the
			// order it first shows. The 800 frames give 16 s.
			Transform[] shown = steps.Where (t => t.gameObject.layer == 0).ToArray ();
			Assert.True (shown.Length <= 1);
			if (shown.Length == 1 && !played.EndsWith (shown [0].gameObject.name + " "))
				played += shown [0].gameObject.name + " ";
			Engine.Frame (0.02f);
		}
		Assert.Equal (string.Join (" ", perfectOrder) + " ", played);
		// When playback ends, every step is back on the Hidden layer.
		Assert.All (steps, t => Assert.Equal (LayerMask.NameToLayer ("Hidden"), t.gameObject.layer));
		// One scroll to begin, one after each step and one more after the first clip of each
		// two-clip step.
		Assert.Equal (-110f + 8 * 110f, icons.GetComponent<TweenPosition> ().to.y);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}
}

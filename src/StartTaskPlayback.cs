using UnityEngine;

public class StartTaskPlayback : MonoBehaviour {

	/// <summary>
	/// Every OnPress call saves the order and loads playback, whatever pressed is.
	/// </summary>
	void OnPress (bool pressed)
	{
		GameState.SetOrderedTasks();		
		Application.LoadLevel ("TaskPlayback");
	}
}

/*
 * Counts down countDownSeconds from scene start, showing mm:ss and shrinking a bar. At zero it
 * saves the task order and loads the playback scene.
 */
using UnityEngine;

public class RemainingTime : MonoBehaviour {

	private float startTime;
	private float restSeconds;
	private int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
	public int countDownSeconds;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		float t = Time.time - startTime;
		restSeconds = countDownSeconds-t;
		if (restSeconds <= 0) {
			GameState.SetOrderedTasks();
			Application.LoadLevel("TaskPlayback");
		}
		// Rounding up shows 0.4 seconds left as 00:01; 61.5 becomes 62, shown as 01:02.
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 60;
		string niceTime = displayMinutes.ToString("00")+":"+displaySeconds.ToString("00");
		transform.FindChild("Time Text").gameObject.GetComponent<UILabel> ().text = niceTime; 
		// The bar width is 964 times the fraction of time left.
		transform.FindChild ("Time Left").localScale = new Vector3 (964.0f * (restSeconds / countDownSeconds), 42.0f, 1f);
	}
}

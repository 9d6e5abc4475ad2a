using UnityEngine;

public class TaskPlaybackManager : MonoBehaviour {

	private int currentTask=-1;
	public GameObject tasksPrefab;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AdvanceTaskLog()
	{
		GameObject taskLog = GameObject.Find("Grid - Tasks");
		TweenPosition panelTween = taskLog.GetComponent<TweenPosition>();
		panelTween.from = new Vector3(panelTween.to.x,panelTween.to.y, panelTween.to.z);
		// Each call scrolls the log up by 110 units, continuing from where the previous tween
		// ended.
		panelTween.to = new Vector3(panelTween.to.x,panelTween.to.y + 110, panelTween.to.z);
		panelTween.Reset ();
		panelTween.Play (true);

	}
	
	public void PlayNextTask()
	{
		// Looks for the step whose order is one past the last played step. currentTask starts at -1
		// and only increases.
		PlaybackTask[] taskScripts = tasksPrefab.transform.GetComponentsInChildren<PlaybackTask>();
		for(int i =0; i < taskScripts.Length; i++ ) 
		{
			if(taskScripts[i].order == currentTask+1)
			{
				currentTask++;
				GameObject currentTaskObj =  taskScripts[i].gameObject;
				InteractiveTask interactiveTask =  currentTaskObj.GetComponent<InteractiveTask>();
				if(interactiveTask != null)
				{
					StartInteractiveTask();
					break;
				}
				else
				{
					taskScripts[i].Play();
					break;
				}
			}
		}    
	}

	void StartInteractiveTask()
	{
	}
}

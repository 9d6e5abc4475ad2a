using UnityEngine;

public class TaskPlaybackManager : MonoBehaviour {

	private int actualTask=-1;
	public GameObject tasksPrefab;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AdvanceTaskLog()
	{
		GameObject gameObject = GameObject.Find("Grid - Tasks");
		TweenPosition panelTween = gameObject.GetComponent<TweenPosition>();
		panelTween.from = new Vector3(panelTween.to.x,panelTween.to.y, panelTween.to.z);
		// Each call scrolls the log up by 110 units, continuing from where the previous tween
		// ended.
		panelTween.to = new Vector3(panelTween.to.x,panelTween.to.y + 110, panelTween.to.z);
		panelTween.Reset ();
		panelTween.Play (true);

	}
	
	public void PlayNextTask()
	{
		// Looks for the step whose order is one past the last played step. actualTask starts at -1
		// and only increases.
		PlaybackTask[] taskScripts = (PlaybackTask[])tasksPrefab.transform.GetComponentsInChildren<PlaybackTask>();
		for(int i =0; i < taskScripts.Length; i++ ) 
		{
			if(taskScripts[i].order == actualTask+1)
			{
				actualTask++;
				GameObject actualTaskObj =  taskScripts[i].gameObject;
				InteractiveTask interactiveTask =  actualTaskObj.GetComponent<InteractiveTask>();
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

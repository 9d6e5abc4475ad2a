/*
 * Plays one outcome step and hands control back to the playback manager when it ends. Animator
 * steps play by setting the Anim flag and are done when the state goes from Run back to Idle.
 * Legacy Animation steps play their clips one at a time, in the order they were collected. A
 * finished step moves to the Hidden layer, and the manager advances the log and plays the next
 * step.
 */
using UnityEngine;
using System.Collections.Generic;


public class PlaybackTask : MonoBehaviour
{
	public int order;
	private bool started;
	/// <summary>
	/// Index of the last clip played; -1 means none yet, so Play starts at clip 0.
	/// </summary>
	public int currentAnim = -1;
	private List<string> clips;
	
	void Start()
	{
		clips = new List<string>();
		Animation anim = this.GetComponent<Animation>();
		if(anim != null)
		{
			foreach(AnimationState state in this.animation) 
			{
				clips.Add(state.name);
			}
		}
	}
	
	
	void Update ()
	{
		Animator animator = this.GetComponent<Animator>();
		if (animator != null)
		{
			// Seeing Run first sets started, so an Idle state before the step has run does not end
			// it.
			if (animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Run") && animator.GetBool("Anim") && this.gameObject.layer == 0  )
				started = true;
			
			if (animator.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Idle") && animator.GetBool("Anim") && this.gameObject.layer == 0 && started )
			{
				started = false;
				ChangeLayersRecursively(this.gameObject.transform, "Hidden");
				animator.SetBool ("Anim", false );
				TaskPlaybackManager taskP= GameObject.Find ("PlaybackManager").GetComponent<TaskPlaybackManager> ();
				taskP.AdvanceTaskLog();
				taskP.PlayNextTask();
			}
			
		}
		Animation anim = this.GetComponent<Animation>();
		if(anim != null)
		{
			if(anim.isPlaying)
				started = true;
			if(started && !anim.isPlaying)
			{
				// With 3 clips, clips 0 and 1 lead on to the next clip, while clip 2 ends the
				// step.
				if( currentAnim< anim.GetClipCount()-1 )
				{
					TaskPlaybackManager taskP= GameObject.Find ("PlaybackManager").GetComponent<TaskPlaybackManager>();
					taskP.AdvanceTaskLog ();
					Play();
				}
				else
				{
					started = false;
					ChangeLayersRecursively(this.gameObject.transform, "Hidden");
					TaskPlaybackManager taskP= GameObject.Find ("PlaybackManager").GetComponent<TaskPlaybackManager>();
					taskP.AdvanceTaskLog();
					taskP.PlayNextTask();
				}
			}
		}
		
	}
	
	public void ChangeLayersRecursively(Transform trans, string name)

{
    trans.gameObject.layer =LayerMask.NameToLayer(name);
    foreach (Transform child in trans)
        ChangeLayersRecursively(child, name);

}


	/// <summary>
	/// Moves the step to Default, then sets Anim or plays the clip after currentAnim.
	/// </summary>
	public void Play()
	{
		Animator animator = this.GetComponent<Animator>();
		if (animator != null)
		{
			ChangeLayersRecursively(this.gameObject.transform, "Default");
			animator.SetBool("Anim",true );
		}
		Animation anim = this.GetComponent<Animation>();
		if(anim != null)
		{
			ChangeLayersRecursively(this.gameObject.transform, "Default");
			int i = 0;
			foreach(string  s in clips) 
			{
				if(i==currentAnim+1)
				{
					anim.Play(s);
					currentAnim++;
					break;
				}
				i++;
			}
		}

	}
}

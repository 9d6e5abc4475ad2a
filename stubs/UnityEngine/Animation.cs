// Stand-in for the Unity engine, the host: Animator and Animation, with their states and clips
// set up by whoever builds the prefab. Both move on after the scripts' Updates in each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Goes from one state to another when its bool is set or, with no bool, once the state has
	/// run exitTime seconds.
	/// </summary>
	public class AnimatorTransition
	{
		public string from, to, when;
		public float exitTime;
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		public string state;
		public List<AnimatorTransition> transitions = new List<AnimatorTransition> ();
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		float stateTime;

		public static int StringToHash (string name)
		{
			return name.GetHashCode ();
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = StringToHash (state) };
		}

		public bool GetBool (string name)
		{
			return bools.GetValueOrDefault (name);
		}

		public void SetBool (string name, bool value)
		{
			// A new table on each write, so a copy never shares its bools with its prefab.
			bools = new Dictionary<string, bool> (bools);
			bools [name] = value;
		}

		internal override void Animate (float deltaTime)
		{
			stateTime += deltaTime;
			AnimatorTransition t = transitions.Find (x => x.from == state && (x.when != null ? GetBool (x.when) : stateTime >= x.exitTime));
			if (t != null) {
				state = t.to;
				stateTime = 0f;
			}
		}
	}

	public class AnimationState
	{
		public string name;
		public float length;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public List<AnimationState> clips = new List<AnimationState> ();
		AnimationState playing;
		float time;

		public bool isPlaying { get { return playing != null; } }

		public int GetClipCount ()
		{
			return clips.Count;
		}

		public void Play (string name)
		{
			playing = clips.Find (c => c.name == name);
			time = 0f;
		}

		public IEnumerator GetEnumerator ()
		{
			return clips.GetEnumerator ();
		}

		internal override void Animate (float deltaTime)
		{
			time += deltaTime;
			if (playing != null && time >= playing.length)
				playing = null;
		}
	}
}

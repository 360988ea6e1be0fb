// Plain stand-in for Unity 3/4: animations as blank clips of a set length (the art is missing), and silent audio.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Once, Loop, PingPong }

	public class AnimationState
	{
		public float time;
		public float speed = 1f;
		public float length { get; internal set; }
		internal bool playing;
		internal WrapMode wrapMode;
		internal bool bringsIntoView;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		string firstClip;

		public WrapMode wrapMode = WrapMode.Once;

		// Out of view until a clip that brings the object into view has played to its end, and again once it has
		// played backwards to its start.
		public bool outOfView;

		public void AddClip(string name, float length, bool bringsIntoView = false)
		{
			clips[name] = new AnimationState { length = length, bringsIntoView = bringsIntoView };
			firstClip = firstClip ?? name;
			outOfView |= bringsIntoView;
		}

		// Whether the object is out of view, its own clip or a parent's having taken it out.
		public static bool OutOfView(Transform t)
		{
			for (; t != null; t = t.parent)
			{
				if (t.animation != null && t.animation.outOfView)
					return true;
			}
			return false;
		}

		public AnimationState this[string name] { get { return clips.TryGetValue(name, out AnimationState s) ? s : null; } }

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in clips.Values)
				{
					if (s.playing)
						return true;
				}
				return false;
			}
		}

		public bool Play() { return firstClip != null && Play(firstClip); }

		public bool Play(string name)
		{
			AnimationState state = this[name];
			if (state == null)
			{
				Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			Stop();
			state.playing = true;
			state.wrapMode = wrapMode;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in clips.Values)
				s.playing = false;
		}

		public void Stop(string name)
		{
			AnimationState state = this[name];
			if (state != null)
				state.playing = false;
		}

		// A clip played once ends at its end (or at its start when played backwards) and is rewound.
		internal void Advance(float delta)
		{
			foreach (AnimationState s in clips.Values)
			{
				if (!s.playing)
					continue;
				s.time += delta * s.speed;
				if (s.wrapMode != WrapMode.Once)
					s.time = s.length > 0 ? ((s.time % s.length) + s.length) % s.length : 0;
				else if (s.speed >= 0 ? s.time >= s.length : s.time <= 0)
				{
					if (s.bringsIntoView)
						outOfView = s.speed < 0;
					s.playing = false;
					s.time = 0;
				}
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	// No sound is made: a source only remembers what it plays.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { }
	}
}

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
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		string firstClip;

		public WrapMode wrapMode = WrapMode.Once;

		public void AddClip(string name, float length)
		{
			clips[name] = new AnimationState { length = length };
			firstClip = firstClip ?? name;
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

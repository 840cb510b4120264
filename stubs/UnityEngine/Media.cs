// Stand-in for the Unity engine (see README.md): animation and sound timing, listener and camera.
// Nothing is drawn or heard: clips are names with lengths.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		public float length;
	}

	public sealed class AnimationState
	{
		internal bool playing;

		public string name { get; internal set; }

		public float time { get; set; }

		public float length { get; internal set; }
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		/// <summary>The default clip: it plays by itself when the object is first live.</summary>
		public AnimationClip clip;

		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, length = clip.length });
		}

		/// <summary>Starts that clip from 0, stopping the others.</summary>
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) {
				Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			Stop();
			state.playing = true;
			return true;
		}

		/// <summary>Stops and rewinds every clip.</summary>
		public void Stop()
		{
			foreach (AnimationState s in states) {
				s.playing = false;
				s.time = 0f;
			}
		}

		public bool isPlaying { get { return states.Any(s => s.playing); } }

		public bool IsPlaying(string name) { return states.Any(s => s.playing && s.name == name); }

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

		public int GetClipCount() { return states.Count; }

		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }

		internal override void FirstLive()
		{
			if (clip != null) Play(clip.name);
		}

		/// <summary>A clip that reaches its length stops with its time held there.</summary>
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Where(s => s.playing)) {
				s.time += deltaTime;
				if (s.time >= s.length) {
					s.time = s.length;
					s.playing = false;
				}
			}
		}
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}

	public sealed class AudioListener : Behaviour { }

	public sealed class AudioSource : Behaviour
	{
		bool playing;

		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public float time;

		/// <summary>A disabled source stops.</summary>
		public override bool enabled {
			get { return base.enabled; }
			set {
				base.enabled = value;
				if (!value) playing = false;
			}
		}

		public bool isPlaying { get { return playing; } }

		/// <summary>From 0; a disabled source does not play. A clip heard prints its sound: line.</summary>
		public void Play()
		{
			if (!enabled || clip == null) return;
			time = 0f;
			playing = true;
			if (Host.FindLive<AudioListener>() != null) Host.Print("sound: " + clip.name);
		}

		public void Stop() { playing = false; }

		internal void Advance(float deltaTime)
		{
			if (!playing || !enabled) return;
			time += deltaTime;
			if (time < clip.length) return;
			if (loop) time -= clip.length;
			else playing = false;
		}
	}

	public sealed class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float orthographicSize = 1f;

		/// <summary>The first live camera.</summary>
		public static Camera main { get { return Host.FindLive<Camera>(); } }

		/// <summary>UI units are pixels with the origin at the screen centre.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x + Screen.width / 2, position.y + Screen.height / 2, position.z);
		}
	}
}

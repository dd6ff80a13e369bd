// Stand-in for Unity's legacy animation and particle types (Animation, AnimationState, AnimationClip, AnimationEvent, ParticleSystem):
// they keep which clip plays and since when, and draw nothing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
	}

	public class AnimationEvent { }

	public class AnimationState
	{
		internal AnimationClip m_Clip;
		internal float m_StartTime = -1f;
		public float speed = 1f;
		public WrapMode wrapMode;
		public bool enabled;
		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
		public float length { get { return m_Clip != null ? m_Clip.length : 0f; } }
		public float time
		{
			get { return enabled ? (Time.time - m_StartTime) * speed : 0f; }
			set { m_StartTime = Time.time - (speed != 0f ? value / speed : 0f); }
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		public AnimationCullingType cullingType;
		string m_Queued;

		public AnimationState this[string name] { get { return m_States.TryGetValue(name, out AnimationState s) ? s : null; } }

		public void AddClip(AnimationClip c, string newName)
		{
			m_States[newName] = new AnimationState { m_Clip = c, wrapMode = c != null && c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode };
		}
		public AnimationClip GetClip(string name) { return m_States.TryGetValue(name, out AnimationState s) ? s.m_Clip : null; }

		bool Running(AnimationState s)
		{
			if (!s.enabled) return false;
			WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
			if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
			return s.time < s.length;
		}
		void Advance()
		{
			if (m_Queued == null) return;
			foreach (AnimationState s in m_States.Values) if (Running(s)) return;
			string next = m_Queued;
			m_Queued = null;
			Play(next);
		}

		public bool isPlaying { get { Advance(); foreach (AnimationState s in m_States.Values) if (Running(s)) return true; return false; } }
		public bool IsPlaying(string name) { Advance(); return m_States.TryGetValue(name, out AnimationState s) && Running(s); }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name)
		{
			if (!m_States.TryGetValue(name, out AnimationState st)) return false;
			foreach (AnimationState s in m_States.Values) s.enabled = false;
			st.enabled = true;
			st.time = 0f;
			return true;
		}
		/// <summary>
		/// Switches at once; Unity's CrossFade fades over 0.3 seconds by default.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		/// <summary>
		/// Only one name is queued here and a later call replaces it; Unity queues each call as its
		/// own copy of the state.
		/// </summary>
		public void PlayQueued(string name)
		{
			if (isPlaying) m_Queued = name;
			else Play(name);
		}
		public void Stop() { foreach (AnimationState s in m_States.Values) s.enabled = false; m_Queued = null; }
		/// <summary>
		/// Does nothing here, unlike Unity, which applies the current state of every enabled clip
		/// to the object.
		/// </summary>
		public void Sample() { }
		internal override void OnCloned()
		{
			Dictionary<string, AnimationState> own = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> kv in m_States) own[kv.Key] = kv.Value.Copy();
			m_States = own;
		}
		public IEnumerator GetEnumerator() { return new List<AnimationState>(m_States.Values).GetEnumerator(); }
	}

	public class ParticleSystem : Component
	{
		public float emissionRate = 10f;
		public float startSize = 1f;
		public float startSpeed = 5f;
		// nothing is emitted or drawn, so starting, stopping and clearing change nothing that is read
		public void Play() { }
		public void Stop() { }
		public void Clear() { }
	}
}

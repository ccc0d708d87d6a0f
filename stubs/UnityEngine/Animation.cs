// Stand-in for the Unity engine (UnityEngine): Animation (legacy) and AnimationState. States carry a
// name, a length and a play time; no curves exist, so nothing is moved. The host adds states with
// AddState; the frame loop advances the playing ones with Animation.Step.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> m_States = new List<AnimationState>();

		/// <summary>Adds a clip's state (the first one added is the default clip that Play() plays).</summary>
		internal AnimationState AddState(string name, float length, bool loop = false)
		{
			AnimationState state = new AnimationState(this, name, length, loop);
			States().Add(state);
			return state;
		}

		/// <summary>
		/// The states, made this component's own: after Instantiate the clone's list still holds the
		/// original's states, so the clone takes copies of them here.
		/// </summary>
		List<AnimationState> States()
		{
			if (m_States.Count > 0 && !ReferenceEquals(m_States[0].owner, this))
			{
				List<AnimationState> copies = new List<AnimationState>();
				foreach (AnimationState s in m_States)
					copies.Add(s.CopyFor(this));
				m_States = copies;
			}
			return m_States;
		}

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in States())
					if (s.name == name)
						return s;
				return null;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in States())
					if (s.enabled)
						return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}

		/// <summary>Plays the default (first) clip.</summary>
		public bool Play()
		{
			List<AnimationState> states = States();
			if (states.Count == 0)
				return false;
			return Play(states[0].name);
		}

		/// <summary>Stops the other states and plays this one from its current time.</summary>
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			foreach (AnimationState s in States())
			{
				if (s != state && s.enabled)
					s.Stop();
			}
			state.enabled = true;
			state.weight = 1f;
			return true;
		}

		/// <summary>There are no curves to apply.</summary>
		public void Sample()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return States().ToArray().GetEnumerator();
		}

		/// <summary>
		/// Called by the frame loop: on enabled Animations of active objects, each playing state's time
		/// moves by its speed; a state that does not loop stops (and rewinds) at its end.
		/// </summary>
		internal static void Step(float dt)
		{
			List<Animation> animations = new List<Animation>();
			foreach (Component c in Engine.AllComponents())
			{
				Animation a = c as Animation;
				if (a != null && a.enabled && a.gameObject.activeInHierarchy)
					animations.Add(a);
			}
			foreach (Animation a in animations)
			{
				foreach (AnimationState s in a.States())
				{
					if (!s.enabled)
						continue;
					s.time += s.speed * dt;
					if (s.loop)
						continue;
					if ((s.speed >= 0f && s.time >= s.length) || (s.speed < 0f && s.time <= 0f))
						s.Stop();
				}
			}
		}
	}

	public sealed class AnimationState : TrackedReference
	{
		internal readonly Animation owner;
		internal readonly bool loop;

		internal AnimationState(Animation owner, string name, float length, bool loop)
		{
			this.owner = owner;
			this.name = name;
			this.length = length;
			this.loop = loop;
			speed = 1f;
		}

		internal AnimationState CopyFor(Animation newOwner)
		{
			AnimationState s = new AnimationState(newOwner, name, length, loop);
			s.enabled = enabled;
			s.time = time;
			s.speed = speed;
			s.weight = weight;
			return s;
		}

		internal void Stop()
		{
			enabled = false;
			time = 0f;
		}

		public string name { get; set; }

		/// <summary>Seconds.</summary>
		public float length { get; private set; }

		/// <summary>Seconds from the start (not wrapped).</summary>
		public float time { get; set; }

		public float speed { get; set; }

		/// <summary>True while the state plays.</summary>
		public bool enabled { get; set; }

		public float weight { get; set; }
	}
}

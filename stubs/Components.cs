// Stands in for the Unity engine: the built-in components and assets the scripts use.
// Nothing is rendered or heard: each sound and animation played is written to the engine's log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public readonly string tooltip;

		public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
	}

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class Texture2D : Object { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class AudioListener : Behaviour { }

	public class Projector : Behaviour { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	// Moves its object by its velocity each frame; there is no physics solver.
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// A force held for one fixed step, on a mass of 1.
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;

		public void Play() { Engine.Log("play " + Engine.NameOf(clip) + " on " + name + " (volume " + Engine.Number(volume) + ")"); }

		public void Pause() { Engine.Log("pause " + Engine.NameOf(clip) + " on " + name); }

		public void PlayOneShot(AudioClip clip) { Engine.Log("sound " + Engine.NameOf(clip) + " on " + name + " (volume " + Engine.Number(volume) + ")"); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.Log("sound " + Engine.NameOf(clip) + " (volume " + Engine.Number(volume) + ")");
		}
	}

	public enum WrapMode { Once }

	public class AnimationState
	{
		public float speed = 1f;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string animation)
		{
			Engine.Log("animation " + animation + " on " + name + " (speed " + Engine.Number(this[animation].speed) + ")");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
		public Color color = Color.white;
	}
}

// Stand-in for the Unity engine (not part of this project): the camera, sound, animation and
// navigation components that the scripts use. There is no renderer or speaker here, so what is
// played is written out.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine (name + " plays " + clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine (FormattableString.Invariant ($"{name} plays {clip} at volume {volumeScale}"));
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>An animation that already plays goes on; only a new one is written out.</summary>
		public void Play (string animation)
		{
			if (playing != animation)
				Console.WriteLine (name + " plays animation " + animation);
			playing = animation;
		}
	}

	/// <summary>Each frame it moves straight toward its destination at its speed.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		bool hasDestination;
		Vector3 target;

		public Vector3 destination {
			get => target;
			set {
				target = value;
				hasDestination = true;
			}
		}

		public float remainingDistance => hasDestination ? Vector3.Distance (transform.position, target) : 0;

		void Update ()
		{
			if (!hasDestination)
				return;
			float step = speed * Time.deltaTime;
			if (remainingDistance <= step)
				transform.position = target;
			else
				transform.position = transform.position + (target - transform.position) * (step / remainingDistance);
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
	}
}

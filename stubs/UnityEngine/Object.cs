// Stand-in for the Unity engine (not part of this project): the base of every engine object, with
// cloning into the scene and timed destruction.
using System;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original)
		{
			Transform place = ((GameObject)original).transform;
			return Instantiate (original, place.position, place.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone (position, rotation);
		}

		/// <summary>
		/// The object leaves the scene once t seconds of game time have passed. A later call never
		/// puts off an earlier one.
		/// </summary>
		public static void Destroy (Object obj, float t = 0)
		{
			if (obj is GameObject gameObject)
				gameObject.destroyAt = Math.Min (gameObject.destroyAt, Engine.time + t);
		}

		public override string ToString ()
		{
			return name;
		}
	}
}

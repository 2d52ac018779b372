// Stand-in for the Unity engine (not part of this project): components and the script base class,
// whose messages (Awake, OnEnable, Start, Update and the rest) are found by name as the engine does.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public AudioSource audio => GetComponent<AudioSource> ();

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}

		internal object Call (string methodName)
		{
			// Only a parameterless method of exactly that name is found, and a missing one gives
			// null with no message. In this stub a SendMessage that finds no method does nothing,
			// whereas Unity reports an error by default.
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return method?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal Component CopyTo (GameObject owner)
		{
			// MemberwiseClone shares arrays and other reference fields with the original, whereas
			// Unity's Instantiate copies serialized arrays.
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.started = false;
			return copy;
		}

		internal void Remap (GameObject from, GameObject to)
		{
			for (Type type = GetType (); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue (this);
					if (value == from)
						field.SetValue (this, to);
					else if (value is Component component && component.gameObject == from)
						field.SetValue (this, to.components [from.components.IndexOf (component)]);
				}
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>A disabled behaviour gets no Update; enabling it runs OnEnable.</summary>
		public bool enabled {
			get => isEnabled;
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject.awake && gameObject.activeSelf && gameObject.live)
					Call (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time, 0, () => Call (methodName));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.Schedule (this, methodName, time, repeatRate, () => Call (methodName));
		}

		public void CancelInvoke (string methodName)
		{
			Engine.Cancel (this, methodName);
		}

		public void StartCoroutine (string methodName)
		{
			Resume ((IEnumerator)Call (methodName));
		}

		void Resume (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.Schedule (this, null, (routine.Current as WaitForSeconds)?.seconds ?? 0, 0, () => Resume (routine));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt (Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation (worldPosition - position);
		}
	}
}

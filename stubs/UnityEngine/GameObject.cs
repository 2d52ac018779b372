// Stand-in for the Unity engine (not part of this project): an object of the scene and its
// components, with activation, look-up by name and tag, and messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		internal bool awake;
		internal double destroyAt = double.PositiveInfinity;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; } = true;

		public Animation animation => GetComponent<Animation> ();

		/// <summary>True while the object stands in a scene that is built.</summary>
		internal bool live => !Engine.building && Engine.objects.Contains (this);

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (!live)
				return;
			if (value)
				Wake ();
			else if (awake)
				foreach (Behaviour behaviour in components.OfType<Behaviour> ().Where (b => b.enabled).ToList ())
					behaviour.Call ("OnDisable");
		}

		/// <summary>Awake on the first activation, then OnEnable on every activation.</summary>
		internal void Wake ()
		{
			if (!awake) {
				awake = true;
				foreach (Component component in components.ToList ())
					component.Call ("Awake");
			}
			foreach (Behaviour behaviour in components.OfType<Behaviour> ().Where (b => b.enabled).ToList ())
				behaviour.Call ("OnEnable");
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>Calls the method of that name on every component that has one, private ones too.</summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToList ())
				component.Call (methodName);
		}

		/// <summary>
		/// Copies the object and its components into the scene. A field that points at the original
		/// object or one of its components points at the copy's.
		/// </summary>
		internal GameObject Clone (Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)MemberwiseClone ();
			copy.name = name + "(Clone)";
			copy.awake = false;
			copy.destroyAt = double.PositiveInfinity;
			copy.components = components.Select (c => c.CopyTo (copy)).ToList ();
			foreach (Component component in copy.components)
				component.Remap (this, copy);
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.objects.Add (copy);
			if (copy.activeSelf && copy.live)
				copy.Wake ();
			return copy;
		}
	}
}

using UnityEngine;

/// <summary>
/// The M24 gun. Zooming is cleared whenever the gun is hidden.
/// </summary>
public class Gun : MonoBehaviour
{
		public bool Zooming;
}

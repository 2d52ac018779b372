using UnityEngine;

/// <summary>
/// The soldier's fire line. It starts disabled; TruckEnemyAI enables it once the soldier stands at
/// its attack position.
/// </summary>
public class lineHandler : MonoBehaviour
{
}

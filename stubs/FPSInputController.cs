// Stand-in for the FPSInputController of Unity's Standard Assets (not part of this project): the
// first-person input behaviour, which the scripts switch off and on. There is no input device here.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}

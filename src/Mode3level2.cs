/*
 * Enabling the object spawns a first wave of two hide-and-attack and four attack enemies at random
 * spawn points. The helicopter is activated 15 seconds after Start.
 */
using UnityEngine;

public class Mode3level2 : MonoBehaviour
{
		public GameObject hideAndAttackEnemy;
		public GameObject attackEnemy;
		public GameObject helicopter;
		public GameObject[] generatePositions;
		// Use this for initialization
		void Start ()
		{
		Invoke("EnableHelicopter",15);
		}

		// Update is called once per frame
		void Update ()
		{

		}

		/// <summary>
		/// Runs on every enable, so re-enabling the object spawns the full wave again.
		/// </summary>
		void OnEnable ()
		{
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				int rand4 = Random.Range (0, generatePositions.Length);

				// All six indices are drawn before any spawn, each independently, so one point can
				// receive several enemies. randRand2 places the second hide-and-attack enemy.
				int randRand = Random.Range (0, generatePositions.Length);
				int randRand2 = Random.Range (0, generatePositions.Length);
				Instantiate (hideAndAttackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand4].transform.position, generatePositions [rand4].transform.rotation);
				Instantiate (attackEnemy, generatePositions [randRand].transform.position, generatePositions [randRand].transform.rotation);
				Instantiate (hideAndAttackEnemy, generatePositions [randRand2].transform.position, generatePositions [randRand2].transform.rotation);
		}
		
		void EnableHelicopter ()
		{
			helicopter.SetActive(true);
		}
}

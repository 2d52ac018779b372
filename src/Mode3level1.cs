/*
 * Runs this level's timeline. Enabling the object spawns one hide-and-attack and three attack
 * enemies at random points and schedules the truck 10 seconds later. Start schedules the
 * helicopter at 15 seconds.
 */
using UnityEngine;

public class Mode3level1 : MonoBehaviour
{
		public GameObject hideAndAttackEnemy;
		public GameObject attackEnemy;
		public GameObject myTruck;
		public GameObject[] generatePositions;
		public GameObject helicopter;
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
		/// OnEnable runs before Start and again on every re-enable, so each re-enable adds another
		/// wave and another truck timer. The helicopter timer is set only once.
		/// </summary>
		void OnEnable ()
		{
				// Integer Random.Range excludes the upper bound, so each index lies in 0 to
				// Length-1. Picks can repeat, stacking enemies on one point, and an empty array
				// makes the indexing throw.
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				int rand4 = Random.Range (0, generatePositions.Length);
				Instantiate (hideAndAttackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand4].transform.position, generatePositions [rand4].transform.rotation);
				Invoke("TruckEnabler",10);
		}

		void TruckEnabler ()
	{
				myTruck.SetActive (true);
		}
		
		void EnableHelicopter ()
		{
				helicopter.SetActive(true);
		}
}

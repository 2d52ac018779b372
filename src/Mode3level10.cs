/*
 * Drives a chained spawn timeline. Enabling the object spawns eight attack enemies at random
 * points. From Start, a series of Invoke calls brings in the helicopter with two hide-and-attack
 * enemies, then the truck, the boat and a last pair of attack enemies.
 */
using UnityEngine;

public class Mode3level10 : MonoBehaviour {

		public GameObject hideAndAttackEnemy;
		public GameObject attackEnemy;
		public GameObject helicopter;
		public GameObject myTruck;
		public GameObject[] generatePositions;
		public GameObject myboat;
		// Use this for initialization
		void Start ()
		{
		// Start runs after the first OnEnable, so the initial eight enemies are already placed
		// when this timer begins.
		Invoke("EnableHelicopter",25);
		}
		
		// Update is called once per frame
		void Update ()
		{
			
		}
		
		/// <summary>
		/// Spawns two batches of attack enemies, three and then five, for eight in all. Each point
		/// is drawn independently, so several enemies may land on the same point.
		/// </summary>
		void OnEnable ()
		{
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				Instantiate (attackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
			
			int rand01 = Random.Range (0, generatePositions.Length);
			int rand02 = Random.Range (0, generatePositions.Length);
			int rand03 = Random.Range (0, generatePositions.Length);
			int rand04 = Random.Range (0, generatePositions.Length);
			int rand05 = Random.Range (0, generatePositions.Length);

			Instantiate (attackEnemy, generatePositions [rand01].transform.position, generatePositions [rand01].transform.rotation);
			Instantiate (attackEnemy, generatePositions [rand02].transform.position, generatePositions [rand02].transform.rotation);
			Instantiate (attackEnemy, generatePositions [rand03].transform.position, generatePositions [rand03].transform.rotation);
			Instantiate (attackEnemy, generatePositions [rand04].transform.position, generatePositions [rand04].transform.rotation);
			Instantiate (attackEnemy, generatePositions [rand05].transform.position, generatePositions [rand05].transform.rotation);
						
		}
		
		/// <summary>
		/// Chained timeline from level start: helicopter and two hide-and-attack enemies at 25 s,
		/// truck at 34 s (25 + 9), boat at 55 s (25 + 30), two more attack enemies at 95 s (55 + 40).
		/// </summary>
		void EnableHelicopter ()
		{
				helicopter.SetActive(true);
			// Both timers start when the helicopter appears, not at level start, so changing the
			// 25-second delay in Start shifts the truck and boat by the same amount.
			Invoke("TruckEnabler",9);
			Invoke("BoatCreator",30);
				
			// Each hide-and-attack enemy gets its own random point; the two can coincide.
			int randHide = Random.Range (0, generatePositions.Length);
			Instantiate (hideAndAttackEnemy, generatePositions [randHide].transform.position, generatePositions [randHide].transform.rotation);
			int randHide2 = Random.Range (0, generatePositions.Length);
			Instantiate (hideAndAttackEnemy, generatePositions [randHide2].transform.position, generatePositions [randHide2].transform.rotation);
		}
		void TruckEnabler ()
	{
				myTruck.SetActive (true);
		}
		void BoatCreator ()
	{
				myboat.SetActive(true);
			// The last wave is timed from the boat, so it follows any change to the boat's delay.
			Invoke("AgainEnemies",40);
		}
		void AgainEnemies ()
	{
				int randRand1 = Random.Range (0, generatePositions.Length);
				Instantiate (attackEnemy, generatePositions [randRand1].transform.position, generatePositions [randRand1].transform.rotation);
				int randRand2 = Random.Range (0, generatePositions.Length);
		Instantiate (attackEnemy, generatePositions [randRand2].transform.position, generatePositions [randRand2].transform.rotation);
		}
}

/*
 * Spawns four attack enemies at random points when the object is enabled. The helicopter is
 * activated at 12 seconds and the boat 10 seconds after it, at 22 seconds.
 */
using UnityEngine;

public class Mode3level4 : MonoBehaviour
{
		public GameObject hideAndAttackEnemy;
		public GameObject attackEnemy;
		public GameObject helicopter;
		public GameObject myTruck;
		public GameObject[] generatePositions;
		public GameObject myboat;
		// Use this for initialization
		void Start ()
		{
				Invoke ("EnableHelicopter", 12);
		}

		// Update is called once per frame
		void Update ()
		{

		}

		void OnEnable ()
		{
				// Integer Random.Range keeps each index within 0 to Length-1; duplicate picks
				// stack enemies on one point.
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				int rand4 = Random.Range (0, generatePositions.Length);
				Instantiate (attackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand4].transform.position, generatePositions [rand4].transform.rotation);
		}

		void EnableHelicopter ()
		{
				helicopter.SetActive (true);
				// Because this timer starts inside EnableHelicopter, the boat always trails the
				// helicopter by exactly 10 seconds.
				Invoke ("BoatCreator", 10f);
		}

		void TruckEnabler ()
	{
				myTruck.SetActive (true);
		}

		void BoatCreator ()
	{
				myboat.SetActive(true);
		}
}

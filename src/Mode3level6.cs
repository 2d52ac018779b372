/*
 * Runs a three-step timeline. Enabling the object spawns one hide-and-attack and two attack
 * enemies at random points. Start brings the helicopter at 15 seconds, the boat follows 20 seconds
 * later at 35, and three more attack enemies arrive 20 seconds after that, at 55.
 */
using UnityEngine;

public class Mode3level6 : MonoBehaviour
{
		public GameObject hideAndAttackEnemy;
		public GameObject attackEnemy;
		public GameObject helicopter;
		public GameObject myTruck;
		public GameObject[] generatePositions;
		public GameObject truck22;
		public GameObject myboat;
		// Use this for initialization
		void Start ()
		{
		Invoke("EnableHelicopter",15);
		}

		// Update is called once per frame
		void Update ()
		{

		}

		void OnEnable ()
		{
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				Instantiate (hideAndAttackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
		}

		void EnableHelicopter ()
		{
				helicopter.SetActive (true);
				Invoke ("BoatCreator", 20);
		}

		void BoatCreator ()
	{
				myboat.SetActive(true);
				// Each timer starts inside the previous step, so changing any delay shifts every
				// later step by the same amount.
				Invoke ("AgainEnemy", 20);
		}
		void AgainEnemy ()
	{
				// These locals are separate from OnEnable's, so the second wave draws fresh random
				// points.
				int rand = Random.Range (0, generatePositions.Length);
				int rand2 = Random.Range (0, generatePositions.Length);
				int rand3 = Random.Range (0, generatePositions.Length);
				Instantiate (attackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);

		}
}

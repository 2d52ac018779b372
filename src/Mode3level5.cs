/*
 * Spawns two hide-and-attack and five attack enemies at random points when the object is enabled.
 * The boat appears 10 seconds in, through a 5-second timer in Start that starts another 5-second
 * timer.
 */
using UnityEngine;

public class Mode3level5 : MonoBehaviour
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
				// Here EnableHelicopter only schedules BoatCreator and activates nothing itself,
				// so after the first wave the next visible change is the boat at 5 + 5 = 10
				// seconds.
				Invoke ("EnableHelicopter", 5);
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
				int rand4 = Random.Range (0, generatePositions.Length);
				int rand22 = Random.Range (0, generatePositions.Length);
				int rand33 = Random.Range (0, generatePositions.Length);
				int rand44 = Random.Range (0, generatePositions.Length);
				// Spawning happens in a different order from drawing, but each index is drawn
				// independently, so placement is equally random either way.
				Instantiate (hideAndAttackEnemy, generatePositions [rand].transform.position, generatePositions [rand].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand2].transform.position, generatePositions [rand2].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand3].transform.position, generatePositions [rand3].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand44].transform.position, generatePositions [rand44].transform.rotation);
				Instantiate (hideAndAttackEnemy, generatePositions [rand33].transform.position, generatePositions [rand33].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand22].transform.position, generatePositions [rand22].transform.rotation);
				Instantiate (attackEnemy, generatePositions [rand4].transform.position, generatePositions [rand4].transform.rotation);
		}

		void EnableHelicopter ()
		{
				// Counted from the EnableHelicopter call, not from level start.
				Invoke ("BoatCreator", 5);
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

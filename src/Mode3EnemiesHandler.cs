/*
 * Spawns two attack enemies and one hide-and-attack enemy, all at one spawn point and rotation,
 * when the level starts. It activates the boat 20 seconds later and prints the level name for
 * logging.
 */
using UnityEngine;

public class Mode3EnemiesHandler : MonoBehaviour
{
		public GameObject attackEnemy;
		public GameObject hideAndAttackEnemy;
		public GameObject pointOfCreation;
		public GameObject myboat;
		// Use this for initialization
		void Start ()
		{
		print(Application.loadedLevelName);
				Instantiate (attackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
				Instantiate (attackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
				Instantiate (hideAndAttackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
				Invoke ("BoatCreator", 20);
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		void BoatCreator ()
	{
				myboat.SetActive(true);
		}


}

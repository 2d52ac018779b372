using UnityEngine;

public class BoatAi : MonoBehaviour
{
		private bool isReached;
		public float speed;
		public GameObject[] allEnemies;
		public GameObject specialEnemy;
		public GameObject pointt;
		// Use this for initialization

		void Start ()
		{
				isReached = false;
				// The method is invoked by name, so renaming BoatStopper silently stops the
				// 20-second event.
				Invoke ("BoatStopper", 20);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (!isReached) {
						transform.Translate (Vector3.forward * Time.deltaTime * speed);
				}
		}

		void BoatStopper ()
	{
				isReached = true;
			// After 20 seconds the boat stops and every listed enemy is deactivated. An entry that
			// has been destroyed throws here and the special enemies are not spawned.
			foreach (GameObject enm in allEnemies) {
					enm.SetActive (false);
			}
			// Five special enemies spawn at the same spot and rotation, so their own scripts must
			// spread them out.
			Instantiate (specialEnemy, pointt.transform.position, pointt.transform.rotation);
			Instantiate (specialEnemy, pointt.transform.position, pointt.transform.rotation);
			Instantiate (specialEnemy, pointt.transform.position, pointt.transform.rotation);
			Instantiate (specialEnemy, pointt.transform.position, pointt.transform.rotation);
			Instantiate (specialEnemy, pointt.transform.position, pointt.transform.rotation);
		}

}

/*
 * Pulls the missile toward the object named random_wallPlayer22 and schedules its removal two
 * seconds out; contacts are only logged.
 */
using UnityEngine;

public class Missile22 : MonoBehaviour {

	private GameObject missileDestination;
	// Use this for initialization
	void Start () {
		missileDestination = GameObject.Find("random_wallPlayer22");
	}
	
	// Update is called once per frame
	void Update () {
		// A Lerp factor of 0.6 covers 60% of the remaining gap each frame: 10 units becomes 4,
		// then 1.6.
		transform.position = Vector3.Lerp(transform.position, missileDestination.transform.position, 0.6f);
		Destroy (gameObject, 2);
	}
	void FixedUpdate() {

	
	}
	
	
	
	void OnCollisionEnter(Collision other) {
		print("OnCollisionEnter");
	}
	void OnTriggerEnter(Collider col) {
		print("OnTriggerEnter");
	}
	
}

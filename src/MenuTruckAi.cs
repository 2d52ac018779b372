using UnityEngine;

public class MenuTruckAi : MonoBehaviour
{
		private bool isReached;
		public float speed;
		// Use this for initialization

		void Start ()
		{
				isReached = false;
				// The truck drives forward for 20 seconds of scaled time, then stops for good.
				Invoke ("TruckStoper", 20);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (!isReached) {
						transform.Translate (Vector3.forward * Time.deltaTime * speed);
				}
		}

		void TruckStoper ()
	{
				isReached = true;
		}

}

/*
 * Plays one-shot button, death and enemy fire sounds through the AudioSource on the main camera.
 * Enemy fire plays quietly and only on some calls.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour
{
		public AudioClip buttonSound;
		public AudioClip deathSound;
		public AudioClip enemyFireSound;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void PlayButtonSound ()
		{
				Camera.main.audio.PlayOneShot (buttonSound);
		}

		public void PlayDeathSound ()
		{
				Camera.main.audio.PlayOneShot (deathSound);
		}

		public void PlayEnemyFireSound ()
		{
				// Integer Random.Range gives 0 to 9, and seven of those values pass, so about 70%
				// of calls play, at 0.05 volume.
				int chance = Random.Range (0, 10);
				if (chance <= 6) {
						Camera.main.audio.PlayOneShot (enemyFireSound, 0.05f);
				}
		}
}

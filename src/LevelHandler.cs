using UnityEngine;

/// <summary>
/// Sits on the scene object named "LevelHandler" beside SoundHandler and holds the scene's objects
/// that ButtonClicksForGamePlay, Score and PlayerHealth look up in Start.
/// </summary>
public class LevelHandler : MonoBehaviour
{
		public GameObject HudPanel;
		public GameObject Player;
		public GameObject PauseGamePanel;
		public GameObject FailedPanel;
		public GameObject MissionCompletePanel;
		public GameObject gunView;
		public GameObject m24_gun;
		public GameObject RadarCam;
		public GameObject RedBlood;
		public GameObject SpBlack;
		public GameObject playerHitImage;
}

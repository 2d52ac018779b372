/*
 * Sets up the main menu's saved state when the scene loads. Awake hides each mode and level lock
 * sprite whose PlayerPrefs flag holds "False", then asks the object tagged "ads" to show an
 * interstitial. Start shows whichever sound button matches the saved sound setting and sets the
 * global volume to match. Every setting is a string compared exactly, and a missing key reads as
 * "True", so a fresh install sees every lock in place and sound on. PlayerPrefs is only read here,
 * never written.
 */
using UnityEngine;
public class MenuHandler : MonoBehaviour
{
		public GameObject MainMenuPanel;
		public GameObject ExitDialogPanel;
		public GameObject SettingPanel;
		public GameObject modeSelectionPanel;
		public GameObject levelOneSelectionMode;
		public GameObject levelTwoSelectionMode;
		public GameObject levelThreeSelectionMode;
		public GameObject levelFourSelectionMode;
		/// <summary>
		/// Start leaves exactly one of these two active: SoundOnBtn when the stored value is
		/// "True", SoundOffBtn otherwise.
		/// </summary>
		public GameObject SoundOnBtn;
		public GameObject SoundOffBtn;
		public GameObject loadingSprite;
		/// <summary>
		/// Lock overlays for modes two to four only; mode one has no lock field in this script.
		/// </summary>
		public GameObject mode2LockSprite;
		public GameObject mode3LockSprite;
		public GameObject mode4LockSprite;
		/// <summary>
		/// Per-level overlays, named lockSp{level}Mode{mode}, cover levels 2 to 10 of each of the
		/// four modes; level 1 has no field. The script only deactivates them, so their locked look
		/// comes from the scene.
		/// </summary>
		public GameObject lockSp2Mode1;
		public GameObject lockSp3Mode1;
		public GameObject lockSp4Mode1;
		public GameObject lockSp5Mode1;
		public GameObject lockSp6Mode1;
		public GameObject lockSp7Mode1;
		public GameObject lockSp8Mode1;
		public GameObject lockSp9Mode1;
		public GameObject lockSp10Mode1;
		public GameObject lockSp2Mode2;
		public GameObject lockSp3Mode2;
		public GameObject lockSp4Mode2;
		public GameObject lockSp5Mode2;
		public GameObject lockSp6Mode2;
		public GameObject lockSp7Mode2;
		public GameObject lockSp8Mode2;
		public GameObject lockSp9Mode2;
		public GameObject lockSp10Mode2;
		public GameObject lockSp2Mode3;
		public GameObject lockSp3Mode3;
		public GameObject lockSp4Mode3;
		public GameObject lockSp5Mode3;
		public GameObject lockSp6Mode3;
		public GameObject lockSp7Mode3;
		public GameObject lockSp8Mode3;
		public GameObject lockSp9Mode3;
		public GameObject lockSp10Mode3;
		public GameObject lockSp2Mode4;
		public GameObject lockSp3Mode4;
		public GameObject lockSp4Mode4;
		public GameObject lockSp5Mode4;
		public GameObject lockSp6Mode4;
		public GameObject lockSp7Mode4;
		public GameObject lockSp8Mode4;
		public GameObject lockSp9Mode4;
		public GameObject lockSp10Mode4;
		/// <summary>
		/// Awake runs before any Start, so the lock sprites are settled before the first frame. If
		/// no object carries the "ads" tag, the lookup returns null and the next line throws, after
		/// the lock check has already run.
		/// </summary>
		void Awake ()
		{
					LockerUnclockerChecker ();
					// SendMessage calls show_admob_interstitial by name on the components of the
					// ads object, so a renamed method fails only at run time.
					GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsImplementation> ().SendMessage ("show_admob_interstitial");
		}

		void Start(){
				// Only the exact string "True" counts as on. "true", "1" or any other stored value
				// takes the muted branch.
				string soundValue = PlayerPrefs.GetString ("SoundValue", "True");
				if (soundValue == "True") {
						SoundOnBtn.SetActive (true);
						SoundOffBtn.SetActive (false);
						// AudioListener.volume is global, so this mutes or restores every audio
						// source, not just menu sounds.
						AudioListener.volume = 1;
				} else {
						SoundOnBtn.SetActive (false);
						SoundOffBtn.SetActive (true);
						AudioListener.volume = 0;
				}
		}

		void Update ()
		{
		
		}

		/// <summary>
		/// Reads all the flags first, then hides the sprite for each flag equal to "False". A
		/// missing flag, or any other value, leaves its sprite as the scene set it. No sprite is
		/// ever re-shown here, so relocking a level in PlayerPrefs shows only after the scene
		/// reloads.
		/// </summary>
		void LockerUnclockerChecker ()
		{
				// The mode keys spell the number out (ModeTwoLock and so on), unlike the numeric
				// level keys below.
				string mode2Lock = PlayerPrefs.GetString ("ModeTwoLock", "True");
				string mode3Lock = PlayerPrefs.GetString ("ModeThreeLock", "True");
				string mode4Lock = PlayerPrefs.GetString ("ModeFourLock", "True");
				// Level keys follow Level{level}Mode{mode}; for example, Level5Mode3 governs
				// lockSp5Mode3. Adding a level means adding its key, its field and its check
				// together.
				string mode1level2 = PlayerPrefs.GetString ("Level2Mode1", "True");
				string mode1level3 = PlayerPrefs.GetString ("Level3Mode1", "True");
				string mode1level4 = PlayerPrefs.GetString ("Level4Mode1", "True");
				string mode1level5 = PlayerPrefs.GetString ("Level5Mode1", "True");
				string mode1level6 = PlayerPrefs.GetString ("Level6Mode1", "True");
				string mode1level7 = PlayerPrefs.GetString ("Level7Mode1", "True");
				string mode1level8 = PlayerPrefs.GetString ("Level8Mode1", "True");
				string mode1level9 = PlayerPrefs.GetString ("Level9Mode1", "True");
				string mode1level10 = PlayerPrefs.GetString ("Level10Mode1", "True");

				string mode2level2 = PlayerPrefs.GetString ("Level2Mode2", "True");
				string mode2level3 = PlayerPrefs.GetString ("Level3Mode2", "True");
				string mode2level4 = PlayerPrefs.GetString ("Level4Mode2", "True");
				string mode2level5 = PlayerPrefs.GetString ("Level5Mode2", "True");
				string mode2level6 = PlayerPrefs.GetString ("Level6Mode2", "True");
				string mode2level7 = PlayerPrefs.GetString ("Level7Mode2", "True");
				string mode2level8 = PlayerPrefs.GetString ("Level8Mode2", "True");
				string mode2level9 = PlayerPrefs.GetString ("Level9Mode2", "True");
				string mode2level10 = PlayerPrefs.GetString ("Level10Mode2", "True");

				string mode3level2 = PlayerPrefs.GetString ("Level2Mode3", "True");
				string mode3level3 = PlayerPrefs.GetString ("Level3Mode3", "True");
				string mode3level4 = PlayerPrefs.GetString ("Level4Mode3", "True");
				string mode3level5 = PlayerPrefs.GetString ("Level5Mode3", "True");
				string mode3level6 = PlayerPrefs.GetString ("Level6Mode3", "True");
				string mode3level7 = PlayerPrefs.GetString ("Level7Mode3", "True");
				string mode3level8 = PlayerPrefs.GetString ("Level8Mode3", "True");
				string mode3level9 = PlayerPrefs.GetString ("Level9Mode3", "True");
				string mode3level10 = PlayerPrefs.GetString ("Level10Mode3", "True");

				string mode4level2 = PlayerPrefs.GetString ("Level2Mode4", "True");
				string mode4level3 = PlayerPrefs.GetString ("Level3Mode4", "True");
				string mode4level4 = PlayerPrefs.GetString ("Level4Mode4", "True");
				string mode4level5 = PlayerPrefs.GetString ("Level5Mode4", "True");
				string mode4level6 = PlayerPrefs.GetString ("Level6Mode4", "True");
				string mode4level7 = PlayerPrefs.GetString ("Level7Mode4", "True");
				string mode4level8 = PlayerPrefs.GetString ("Level8Mode4", "True");
				string mode4level9 = PlayerPrefs.GetString ("Level9Mode4", "True");
				string mode4level10 = PlayerPrefs.GetString ("Level10Mode4", "True");

				// Each flag governs only its own sprite, so the order of these checks has no
				// effect.
				if (mode2Lock == "False") {
						mode2LockSprite.SetActive (false);
				}
				if (mode3Lock == "False") {
						mode3LockSprite.SetActive (false);
				}
				if (mode4Lock == "False") {
						mode4LockSprite.SetActive (false);
				}
				if (mode1level2 == "False") {
						lockSp2Mode1.SetActive (false);
				}
				if (mode1level3 == "False") {
						lockSp3Mode1.SetActive (false);
				}
				if (mode1level4 == "False") {
						lockSp4Mode1.SetActive (false);
				}
				if (mode1level5 == "False") {
						lockSp5Mode1.SetActive (false);
				}
				if (mode1level6 == "False") {
						lockSp6Mode1.SetActive (false);
				}
				if (mode1level7 == "False") {
						lockSp7Mode1.SetActive (false);
				}
				if (mode1level8 == "False") {
						lockSp8Mode1.SetActive (false);
				}
				if (mode1level9 == "False") {
						lockSp9Mode1.SetActive (false);
				}
				if (mode1level10 == "False") {
						lockSp10Mode1.SetActive (false);
				}
				if (mode2level2 == "False") {
						lockSp2Mode2.SetActive (false);
				}
				if (mode2level3 == "False") {
						lockSp3Mode2.SetActive (false);
				}
				if (mode2level4 == "False") {
						lockSp4Mode2.SetActive (false);
				}
				if (mode2level5 == "False") {
						lockSp5Mode2.SetActive (false);
				}
				if (mode2level6 == "False") {
						lockSp6Mode2.SetActive (false);
				}
				if (mode2level7 == "False") {
						lockSp7Mode2.SetActive (false);
				}
				if (mode2level8 == "False") {
						lockSp8Mode2.SetActive (false);
				}
				if (mode2level9 == "False") {
						lockSp9Mode2.SetActive (false);
				}
				if (mode2level10 == "False") {
						lockSp10Mode2.SetActive (false);
				}
				if (mode3level2 == "False") {
						lockSp2Mode3.SetActive (false);
				}
				if (mode3level3 == "False") {
						lockSp3Mode3.SetActive (false);
				}
				if (mode3level4 == "False") {
						lockSp4Mode3.SetActive (false);
				}
				if (mode3level5 == "False") {
						lockSp5Mode3.SetActive (false);
				}
				if (mode3level6 == "False") {
						lockSp6Mode3.SetActive (false);
				}
				if (mode3level7 == "False") {
						lockSp7Mode3.SetActive (false);
				}
				if (mode3level8 == "False") {
						lockSp8Mode3.SetActive (false);
				}
				if (mode3level9 == "False") {
						lockSp9Mode3.SetActive (false);
				}
				if (mode3level10 == "False") {
						lockSp10Mode3.SetActive (false);
				}
				if (mode4level2 == "False") {
						lockSp2Mode4.SetActive (false);
				}
				if (mode4level3 == "False") {
						lockSp3Mode4.SetActive (false);
				}
				if (mode4level4 == "False") {
						lockSp4Mode4.SetActive (false);
				}
				if (mode4level5 == "False") {
						lockSp5Mode4.SetActive (false);
				}
				if (mode4level6 == "False") {
						lockSp6Mode4.SetActive (false);
				}
				if (mode4level7 == "False") {
						lockSp7Mode4.SetActive (false);
				}
				if (mode4level8 == "False") {
						lockSp8Mode4.SetActive (false);
				}
				if (mode4level9 == "False") {
						lockSp9Mode4.SetActive (false);
				}
				if (mode4level10 == "False") {
						lockSp10Mode4.SetActive (false);
				}
		}
}

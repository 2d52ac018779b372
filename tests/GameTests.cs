/*
 * Plays the game through Game.Command, then checks scene objects, PlayerPrefs, engine statics and
 * the captured console text. The constructor resets the static state a previous test leaves behind
 * and redirects the console. It then loads the menu and clears that output, so counts such as the
 * interstitial message start at zero. Shown sees only active objects, Clones only Instantiate
 * copies, and Enemies adds up the two water enemy kinds. Most timed checks bracket the expected
 * moment with a wait just before it and one just after, because the fixed 0.02-second frame can
 * land on either side.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the game as the example does, through its scenes and commands. The engine's state is
/// static, so the tests run one at a time, each from cleared PlayerPrefs and the menu.
/// </summary>
public class GameTests
{
	const string Ad = "Interstitial ad asked for";
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// Output is redirected before the menu loads and cleared afterwards, so only a test's own
		// commands are counted.
		System.Console.SetOut (output);
		Game.Start ();
		output.GetStringBuilder ().Clear ();
	}

	static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Game.Command (command);
	}

	int Count (string text)
	{
		// Splitting on the text gives one piece more than the number of times it occurs: "a X b X"
		// split on "X" gives three pieces, so the count is two.
		return output.ToString ().Split (text).Length - 1;
	}

	static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}

	static GameObject[] Clones (string name)
	{
		// Instantiate adds "(Clone)" to the copy's name, so this matches copies and never the
		// object they came from.
		return Engine.Objects.Where (o => o.activeSelf && o.name == name + "(Clone)").ToArray ();
	}

	static int Enemies ()
	{
		return Clones ("attackEnemy").Length + Clones ("hideAndAttackEnemy").Length;
	}

	// Job 1
	[Fact]
	public void MenuHidesTheLockOfEachOpenModeAndLevel ()
	{
		// Enumerable.Range(2, 9) yields levels 2 to 10. With modes 1 to 4 that gives 36 level
		// locks, plus the three mode locks, 39 pairs in all.
		var locks = new [] { ("ModeTwoLock", "mode2LockSprite"), ("ModeThreeLock", "mode3LockSprite"), ("ModeFourLock", "mode4LockSprite") }
			.Concat (from mode in Enumerable.Range (1, 4) from level in Enumerable.Range (2, 9)
				select ($"Level{level}Mode{mode}", $"lockSp{level}Mode{mode}"));
		foreach ((string flag, string icon) in locks) {
			// Each pair gets fresh prefs with only its own flag set to "False" and a reloaded
			// menu, so exactly its own icon must be the one hidden.
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.SetString (flag, "False");
			output.GetStringBuilder ().Clear ();
			Run ("load GP01");
			string[] hidden = Engine.Objects.Where (o => !o.activeSelf && (o.name.StartsWith ("lockSp") || o.name.EndsWith ("LockSprite"))).Select (o => o.name).ToArray ();
			Assert.Equal (new [] { icon }, hidden);
			Assert.Equal (1, Count (Ad));
		}
	}

	// Job 2
	[Fact]
	public void MenuSoundIsOnOnlyWithoutASettingOrForExactTrue ()
	{
		Assert.True (Shown ("SoundOnBtn"));
		Assert.False (Shown ("SoundOffBtn"));
		Assert.Equal (1, AudioListener.volume);
		// The lower-case "true" turns the sound off, as the exact-match rule in the test's name
		// requires.
		PlayerPrefs.SetString ("SoundValue", "true");
		Run ("load GP01");
		Assert.False (Shown ("SoundOnBtn"));
		Assert.True (Shown ("SoundOffBtn"));
		Assert.Equal (0, AudioListener.volume);
	}

	// Job 3
	[Fact]
	public void PauseHidesThePlayAndStopsTime ()
	{
		Run ("load GamePlayRegion01", "wait 0.1");
		GameObject player = GameObject.Find ("Player");
		Gun gun = GameObject.Find ("m24_gun").GetComponent<Gun> ();
		gun.Zooming = true;
		Run ("click btnPause");
		Assert.Equal (1, Count (Ad));
		Assert.False (player.GetComponent<FPSInputController> ().enabled);
		Assert.False (gun.Zooming);
		Assert.False (Shown ("HudPanel") || Shown ("m24_gun") || Shown ("RadarCam"));
		Assert.True (Shown ("PauseGamePanel"));
		Assert.Equal (0, Time.timeScale);
	}

	// Job 4
	[Fact]
	public void ResumeBringsThePlayBack ()
	{
		Run ("load GamePlayRegion01", "click btnPause", "click btnResume");
		Assert.Equal (1, Time.timeScale);
		Assert.True (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
		Assert.True (Shown ("RadarCam") && Shown ("gunView") && Shown ("HudPanel") && Shown ("m24_gun"));
		Assert.False (Shown ("PauseGamePanel"));
	}

	// Job 5
	[Fact]
	public void NextRaisesTheSceneLevelAndReloadsASecondLater ()
	{
		var counters = new [] { ("GamePlayRegion01", "CurrentLevelInMode1", "6"), ("SnowScene", "CurrentLevelInSnowMode", "9"),
			("GamePlayRegion04", "CurrentLevelInWaterMode", "9"), ("DesertScene", "Mode4", "9") };
		foreach ((string scene, string counter, string target) in counters) {
			// 30 kills exceed every target these levels reach. The 2.1-second wait outlasts the
			// delay before completion that the kill-target test shows.
			Run ("load " + scene, "kill 30", "wait 2.1");
			GameObject score = GameObject.Find ("Score");
			// After 0.9 s the counter is already raised but the old Score object remains. After
			// 1.2 s in all the scene has been rebuilt, which brackets the one-second reload.
			Run ("click btnNext", "wait 0.9");
			Assert.Equal (2, PlayerPrefs.GetInt (counter, 1));
			Assert.Same (score, GameObject.Find ("Score"));
			Run ("wait 0.3");
			Assert.NotSame (score, GameObject.Find ("Score"));
			Assert.Equal (scene, Application.loadedLevelName);
			Assert.Equal (target, GameObject.Find ("TargetLabel").GetComponent<UILabel> ().text);
		}
	}

	// Job 6
	[Fact]
	public void RetryAndReplayReloadTheScene ()
	{
		Run ("load DesertScene", "hit 1");
		GameObject player = GameObject.Find ("Player");
		Run ("click btnRetry");
		Assert.Equal (1, Count (Ad));
		Assert.NotSame (player, GameObject.Find ("Player"));
		Assert.Equal ("DesertScene", Application.loadedLevelName);
		// AudioListener.volume is static and outlives the reload, so the 0 set when the player
		// died is still there.
		Assert.Equal (0, AudioListener.volume);
		player = GameObject.Find ("Player");
		Run ("click btnPause", "click btnReplay");
		// Three ads in all: the one above, plus one from Pause and one from Replay.
		Assert.Equal (3, Count (Ad));
		Assert.NotSame (player, GameObject.Find ("Player"));
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
	}

	// Job 7
	[Fact]
	public void HomeGoesBackToTheMenu ()
	{
		Run ("load SnowScene", "click btnPause", "click btnHome");
		Assert.Equal ("GP01", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	// Job 8
	[Fact]
	public void MoreOpensTheStore ()
	{
		Run ("load GamePlayRegion01", "click btnMore");
		Assert.Equal (1, Count ("Opening https://play.google.com/store/apps/details?id=com.example.game"));
	}

	// Job 9
	[Fact]
	public void HudShowsTheTargetAndTheKills ()
	{
		PlayerPrefs.SetInt ("CurrentLevelInSnowMode", 4);
		Run ("load SnowScene", "kill 3", "wait 0.1");
		// Level 4 of the snow mode has a target of 12, and the 0.1-second wait lets the labels
		// refresh.
		Assert.Equal ("12", GameObject.Find ("TargetLabel").GetComponent<UILabel> ().text);
		Assert.Equal ("3", GameObject.Find ("KillLabel").GetComponent<UILabel> ().text);
	}

	// Job 10
	[Fact]
	public void MeetingTheTargetCompletesTheLevelAndOpensTheNext ()
	{
		PlayerPrefs.SetInt ("CurrentLevelInWaterMode", 3);
		// The water level 3 target is 12. Eleven kills plus 2.1 s leave the level open, and the
		// twelfth kill completes it within 0.5 s and unlocks level 4 of mode 3.
		Run ("load GamePlayRegion04", "kill 11", "wait 2.1");
		Assert.False (Shown ("MissionCompletePanel"));
		Run ("kill 1", "wait 0.5");
		Assert.True (Shown ("MissionCompletePanel"));
		Assert.False (Shown ("m24_gun") || Shown ("HudPanel") || Shown ("RadarCam"));
		Assert.Equal (1, Count (Ad));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("False", PlayerPrefs.GetString ("Level4Mode3"));
	}

	// Job 11
	[Fact]
	public void HitsHurtUntilThePlayerFails ()
	{
		Run ("load GamePlayRegion01", "wait 0.1", "hit 0.25");
		UISlider bar = GameObject.Find ("HealthBar").GetComponent<UISlider> ();
		GameObject player = GameObject.Find ("Player");
		// A hit of 0.25 on a full bar of 1 leaves 0.75. The bar still reads 0.75 after the fatal
		// 0.75 hit, so the hit that ends the run does not lower it.
		Assert.Equal (0.75f, bar.sliderValue);
		Assert.True (Shown ("playerHitImage"));
		Assert.False (Shown ("FailedPanel"));
		Run ("hit 0.75");
		Assert.True (Shown ("FailedPanel"));
		Assert.False (player.GetComponent<FPSInputController> ().enabled);
		Assert.Equal (0, AudioListener.volume);
		Assert.False (Shown ("HudPanel") || Shown ("m24_gun") || Shown ("RadarCam") || Shown ("gunView"));
		Assert.Equal (0.75f, bar.sliderValue);
		// The interstitial for the failure comes between 0.6 and 0.8 s after the fatal hit.
		Run ("wait 0.6");
		Assert.Equal (0, Count (Ad));
		Run ("wait 0.2");
		Assert.Equal (1, Count (Ad));
	}

	// Job 12
	[Fact]
	public void SoundsPlayOnTheMainCamera ()
	{
		Run ("load GamePlayRegion01");
		SoundHandler sound = GameObject.Find ("LevelHandler").GetComponent<SoundHandler> ();
		sound.PlayButtonSound ();
		sound.PlayDeathSound ();
		// The fire sound is checked to play on roughly 700 of 1000 calls.
		for (int call = 0; call < 1000; call++)
			sound.PlayEnemyFireSound ();
		Assert.Equal (1, Count ("Main Camera plays ButtonClick"));
		Assert.Equal (1, Count ("Main Camera plays PlayerDeath"));
		Assert.InRange (Count ("Main Camera plays EnemyFire at volume 0.05"), 620, 780);
	}

	// Job 13: the opening wave, then each event ("what@seconds", a number being the enemies then).
	[Theory]
	[InlineData (1, "4 truck@10 helicopter@15")]
	[InlineData (2, "6 helicopter@15")]
	[InlineData (3, "3 helicopter@15 boat@35")]
	[InlineData (4, "4 helicopter@12 boat@22")]
	[InlineData (5, "7 boat@10")]
	[InlineData (6, "3 helicopter@15 boat@35 6@55")]
	[InlineData (9, "7 helicopter@15 truck@24 12@65")]
	[InlineData (10, "8 helicopter@25 10@25 truck@34 boat@55 12@95")]
	public void WaterLevelsBringTheirEnemiesOnTime (int level, string timeline)
	{
		PlayerPrefs.SetInt ("CurrentLevelInWaterMode", level);
		Run ("load GamePlayRegion04");
		string[] events = timeline.Split (' ');
		// The first token is the size of the opening wave, and every enemy in it must stand on one
		// of the generatePosition points.
		Assert.Equal (int.Parse (events [0]), Enemies ());
		Vector3[] points = Engine.Objects.Where (o => o.name.StartsWith ("generatePosition")).Select (o => o.transform.position).ToArray ();
		Assert.All (Clones ("attackEnemy").Concat (Clones ("hideAndAttackEnemy")), e => Assert.Contains (e.transform.position, points));
		float now = 0;
		foreach (string[] e in events.Skip (1).Select (e => e.Split ('@'))) {
			float at = float.Parse (e [1]);
			bool happened () => int.TryParse (e [0], out int enemies) ? Enemies () == enemies : Shown (e [0]);
			// Each event is checked false 0.2 s before its time and true 0.2 s after, and now
			// holds the elapsed waiting. An event at the same time as the previous one skips the
			// wait and is only checked true: for level 10, helicopter@25 leaves now at 25.2, so
			// 10@25 is checked at once.
			if (at - 0.2f > now) {
				Run ($"wait {at - 0.2f - now}");
				Assert.False (happened ());
				Run ("wait 0.4");
				now = at + 0.2f;
			}
			Assert.True (happened ());
		}
		// Any of the three parts that the timeline never names must still be inactive at the end.
		foreach (string part in new [] { "helicopter", "truck", "boat" }.Where (p => !timeline.Contains (p)))
			Assert.False (Shown (part));
	}

	// Job 14
	[Fact]
	public void EnemiesHandlerStartsThreeEnemiesAndTheBoat ()
	{
		PlayerPrefs.SetInt ("CurrentLevelInWaterMode", 7);
		Run ("load GamePlayRegion04");
		Vector3 point = GameObject.Find ("enemyPoint").transform.position;
		Assert.Equal (2, Clones ("attackEnemy").Length);
		Assert.Single (Clones ("hideAndAttackEnemy"));
		Assert.All (Clones ("attackEnemy").Concat (Clones ("hideAndAttackEnemy")), e => Assert.Equal (point, e.transform.position));
		Run ("wait 19.8");
		Assert.False (Shown ("boat"));
		Run ("wait 0.4");
		Assert.True (Shown ("boat"));
	}

	// Job 15
	[Fact]
	public void BoatSailsTwentySecondsThenDropsItsSpecialEnemies ()
	{
		PlayerPrefs.SetInt ("CurrentLevelInWaterMode", 8);
		Run ("load GamePlayRegion04", "wait 20.2");
		Transform boat = GameObject.Find ("boat").transform;
		float start = boat.position.z;
		Run ("wait 19.5");
		// Speed 2, set in the scene, times 19.5 s gives 39 along z, inside 38 to 40.
		Assert.InRange (boat.position.z - start, 38, 40);
		Assert.True (Shown ("boatEnemy1"));
		Assert.Empty (Clones ("specialEnemy"));
		Run ("wait 0.6");
		float stop = boat.position.z;
		Assert.False (Shown ("boatEnemy1") || Shown ("boatEnemy2"));
		Assert.Equal (5, Clones ("specialEnemy").Length);
		Assert.All (Clones ("specialEnemy"), e => Assert.Equal (GameObject.Find ("boatPoint").transform.position, e.transform.position));
		Run ("wait 5");
		Assert.Equal (stop, boat.position.z);
	}

	// Job 16
	[Fact]
	public void MenuTruckDrivesTwentySecondsThenStands ()
	{
		Transform truck = GameObject.Find ("MenuTruck").transform;
		Run ("wait 19.8");
		// Menu sets no position, so the truck starts at z 0. Speed 4 for 19.8 s is 79.2, inside 78
		// to 80.
		Assert.InRange (truck.position.z, 78, 80);
		Run ("wait 0.4");
		float stop = truck.position.z;
		Run ("wait 10");
		Assert.Equal (stop, truck.position.z);
	}

	// Jobs 17 and 18
	[Fact]
	public void TruckDropsThreeSoldiersWhoTakeUpTheirAttackPositions ()
	{
		Run ("load GamePlayRegion04", "wait 17.3");
		Assert.True (Shown ("truck"));
		Assert.Empty (Clones ("soldier"));
		Run ("wait 1.5");
		Vector3 destination = GameObject.Find ("truckDestination").transform.position;
		// At 18.8 s the truck is within 2 units of its destination and all three soldiers are out.
		Assert.InRange (Vector3.Distance (GameObject.Find ("truck").transform.position, destination), 0, 2);
		Assert.Equal (3, Clones ("soldier").Length);
		Run ("wait 5");
		Assert.Equal (3, Clones ("soldier").Length);
		Vector3[] attackPositions = GameObject.FindGameObjectsWithTag ("attackPos").Select (o => o.transform.position).ToArray ();
		Vector3 camera = Camera.main.transform.position;
		foreach (GameObject soldier in Clones ("soldier")) {
			Assert.Contains (soldier.transform.position, attackPositions);
			// Each soldier must face the main camera, which AdsAndCamera places at (0, 2, 0).
			Assert.Equal (Quaternion.LookRotation (camera - soldier.transform.position), soldier.transform.rotation);
			Assert.True (soldier.GetComponent<lineHandler> ().enabled);
		}
		Assert.Equal (3, Count ("soldier(Clone) plays animation Fire_standing"));
	}

	// Job 19
	[Fact]
	public void MissileClosesOnItsTargetAndIsGoneTwoSecondsLater ()
	{
		Run ("load GamePlayRegion01");
		Transform missile = GameObject.Find ("Missile").transform;
		Vector3 wall = GameObject.Find ("random_wallPlayer22").transform.position;
		float gap = Vector3.Distance (missile.position, wall);
		Run ("wait 0.02");
		// One 0.02-second frame shrinks the gap to 40 percent, compared to three decimals. The
		// missile is still present at 1.92 s and gone by 2.12 s.
		Assert.Equal (gap * 0.4f, Vector3.Distance (missile.position, wall), 3);
		Run ("wait 1.9");
		Assert.True (Shown ("Missile"));
		Run ("wait 0.2");
		Assert.False (Shown ("Missile"));
	}

	// Rules the jobs rest on.

	[Theory]
	[InlineData ("GamePlayRegion01", "CurrentLevelInMode1", 1, "4")]
	[InlineData ("SnowScene", "CurrentLevelInSnowMode", 1, "5")]
	[InlineData ("GamePlayRegion04", "CurrentLevelInWaterMode", 1, "7")]
	[InlineData ("DesertScene", "Mode4", 1, "7")]
	[InlineData ("DesertScene", "Mode4", 11, "0")]
	public void KillTargetDependsOnModeAndLevelAndIsMetAtOnceOutsideOneToTen (string scene, string counter, int level, string target)
	{
		PlayerPrefs.SetInt (counter, level);
		Run ("load " + scene, "wait 2.1");
		Assert.Equal (target, GameObject.Find ("TargetLabel").GetComponent<UILabel> ().text);
		Assert.Equal (target == "0", Shown ("MissionCompletePanel"));
	}

	[Theory]
	[InlineData ("GamePlayRegion01", "CurrentLevelInMode1", 5, "Level6Mode1 ModeTwoLock")]
	[InlineData ("GamePlayRegion01", "CurrentLevelInMode1", 10, "ModeTwoLock")]
	[InlineData ("SnowScene", "CurrentLevelInSnowMode", 5, "Level6Mode2 ModeThreeLock")]
	[InlineData ("SnowScene", "CurrentLevelInSnowMode", 10, "ModeThreeLock")]
	[InlineData ("GamePlayRegion04", "CurrentLevelInWaterMode", 5, "Level6Mode3 ModeFourLock")]
	[InlineData ("GamePlayRegion04", "CurrentLevelInWaterMode", 10, "ModeFourLock")]
	[InlineData ("DesertScene", "Mode4", 5, "Level6Mode4")]
	[InlineData ("DesertScene", "Mode4", 10, "")]
	public void LevelsFiveAndTenOpenTheNextMode (string scene, string counter, int level, string opened)
	{
		PlayerPrefs.SetInt (counter, level);
		Run ("load " + scene, "kill 30", "wait 2.1");
		// Unlock flags are stored as the string "False", so the keys holding that value list what
		// the level opened, in stored key order.
		Assert.Equal (opened, string.Join (" ", Engine.StoredPrefs.Where (p => p.Value as string == "False").Select (p => p.Key)));
	}

	[Fact]
	public void MenuOpensOnlyOnExactFalse ()
	{
		PlayerPrefs.SetString ("Level2Mode1", "false");
		Run ("load GP01");
		// A lower-case "false" leaves the lock shown.
		Assert.True (Shown ("lockSp2Mode1"));
	}

	[Fact]
	public void HitsAfterDeathAskForNoFurtherInterstitial ()
	{
		// Later hits, both before and after the 0.8-second delay, add no second ad.
		Run ("load GamePlayRegion01", "hit 1", "hit 0.5", "wait 0.3", "hit 0.5", "wait 2");
		Assert.Equal (1, Count (Ad));
	}

	[Fact]
	public void NoTimerFiresWhileThePauseLasts ()
	{
		// With timeScale 0 deltaTime is 0 and game time stands still, so 60 paused seconds fire no
		// timer. After the resume the truck still comes 10 s later.
		Run ("load GamePlayRegion04", "click btnPause", "wait 60");
		Assert.False (Shown ("truck") || Shown ("helicopter"));
		Assert.Equal (4, Enemies ());
		Run ("click btnResume", "wait 9.8");
		Assert.False (Shown ("truck"));
		Run ("wait 0.4");
		Assert.True (Shown ("truck"));
	}
}

/*
 * Builds every scene in code when the engine loads it, and Register binds five scene names to
 * three builders. Menu and GamePlay create one object for each public field of MenuHandler or
 * LevelHandler, named after the field, and store it in that field, so lookups by name and the
 * handler's fields reach the same objects. WaterMode adds the truck, boat and helicopter parts to
 * the gameplay layout, picks an enemy schedule by the stored water level, and fills that
 * schedule's fields from a table keyed by field name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scenes in code, with the objects that the scripts look up, named as the code names
/// them, and the fields that the scene files would set. The gameplay scenes share one layout;
/// the water mode adds the enemy schedule of its stored level.
/// </summary>
public static class Scenes
{
	static readonly string[] hiddenParts = { "PauseGamePanel", "FailedPanel", "MissionCompletePanel", "RedBlood", "SpBlack", "playerHitImage" };
	static readonly string[] buttons = { "btnPause", "btnNext", "btnMore", "btnReplay", "btnRetry", "btnHome", "btnResume" };

	public static void Register ()
	{
		// GP01 is added first, so LoadFirstScene, which loads index 0, opens the menu.
		Engine.AddScene ("GP01", Menu);
		Engine.AddScene ("GamePlayRegion01", GamePlay);
		Engine.AddScene ("SnowScene", GamePlay);
		Engine.AddScene ("GamePlayRegion04", WaterMode);
		Engine.AddScene ("DesertScene", GamePlay);
	}

	static void Menu ()
	{
		MenuHandler menu = new GameObject ("MenuHandler").AddComponent<MenuHandler> ();
		// GetFields returns public fields only, so each public field of MenuHandler gets a fresh,
		// active object of its own name.
		foreach (FieldInfo field in typeof(MenuHandler).GetFields ())
			field.SetValue (menu, new GameObject (field.Name));
		AdsAndCamera ();
		new GameObject ("MenuTruck").AddComponent<MenuTruckAi> ().speed = 4;
	}

	static void AdsAndCamera ()
	{
		new GameObject ("Ads") { tag = "ads" }.AddComponent<GoogleMobileAdsImplementation> ();
		GameObject camera = At (new GameObject ("Main Camera") { tag = "MainCamera" }, 0, 2, 0);
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
	}

	static void GamePlay ()
	{
		GameObject levelHandler = new GameObject ("LevelHandler");
		LevelHandler parts = levelHandler.AddComponent<LevelHandler> ();
		foreach (FieldInfo field in typeof(LevelHandler).GetFields ()) {
			GameObject part = new GameObject (field.Name);
			// These panels start inactive. While the scene is being built SetActive(false) wakes
			// nothing, and Load's wake pass skips inactive objects until something activates them.
			part.SetActive (!hiddenParts.Contains (field.Name));
			field.SetValue (parts, part);
		}
		SoundHandler sound = levelHandler.AddComponent<SoundHandler> ();
		sound.buttonSound = new AudioClip { name = "ButtonClick" };
		sound.deathSound = new AudioClip { name = "PlayerDeath" };
		sound.enemyFireSound = new AudioClip { name = "EnemyFire" };
		parts.Player.AddComponent<FPSInputController> ();
		PlayerHealth health = parts.Player.AddComponent<PlayerHealth> ();
		health.healthBar = new GameObject ("HealthBar");
		health.healthBar.AddComponent<UISlider> ();
		health.RadarCamera = parts.RadarCam;
		parts.m24_gun.AddComponent<Gun> ();
		Score score = new GameObject ("Score").AddComponent<Score> ();
		score.target = new GameObject ("TargetLabel").AddComponent<UILabel> ();
		score.killEnemy = new GameObject ("KillLabel").AddComponent<UILabel> ();
		foreach (string button in buttons)
			new GameObject (button).AddComponent<ButtonClicksForGamePlay> ();
		AdsAndCamera ();
		At (new GameObject ("random_wallPlayer22"), 0, 1, 5);
		// The missile starts 30 above and 100 ahead of the wall at (0, 1, 5), a gap of about
		// 104.4.
		At (new GameObject ("Missile"), 0, 31, 105).AddComponent<Missile22> ();
	}

	static void WaterMode ()
	{
		// GamePlay runs first, so the water scene also has the LevelHandler, Score, buttons and
		// camera.
		GamePlay ();
		GameObject truck = new GameObject ("truck");
		At (truck, 0, 0, -40).AddComponent<NavMeshAgent> ();
		At (new GameObject ("truckDestination"), 0, 0, -10);
		// Engine.Prefab keeps the soldier out of the scene list, so it appears only as Instantiate
		// copies. Its TruckEnemyAI fields point at the soldier itself, and Clone remaps those
		// fields to each copy.
		GameObject soldier = At (Engine.Prefab ("soldier"), 0, 0, -10);
		soldier.AddComponent<NavMeshAgent> ();
		soldier.AddComponent<Animation> ();
		soldier.AddComponent<lineHandler> ().enabled = false;
		TruckEnemyAI soldierAi = soldier.AddComponent<TruckEnemyAI> ();
		soldierAi.soldier = soldier;
		soldierAi.firePoint = soldier;
		At (new GameObject ("attackPos1") { tag = "attackPos" }, 6, 0, -6);
		At (new GameObject ("attackPos2") { tag = "attackPos" }, -6, 0, -6);
		truck.AddComponent<TruckAi> ().truckEnemy = soldier;
		// GameObject.Find skips an inactive object, and an inactive object gets no Update until it
		// is activated.
		truck.SetActive (false);

		GameObject boat = At (new GameObject ("boat"), 30, 0, 80);
		BoatAi boatAi = boat.AddComponent<BoatAi> ();
		boatAi.speed = 2;
		boatAi.allEnemies = new [] { new GameObject ("boatEnemy1"), new GameObject ("boatEnemy2") };
		boatAi.specialEnemy = Engine.Prefab ("specialEnemy");
		boatAi.pointt = At (new GameObject ("boatPoint"), 25, 0, 60);
		boat.SetActive (false);

		GameObject helicopter = new GameObject ("helicopter");
		helicopter.SetActive (false);
		Dictionary<string, object> fields = new Dictionary<string, object> {
			{ "hideAndAttackEnemy", Engine.Prefab ("hideAndAttackEnemy") },
			{ "attackEnemy", Engine.Prefab ("attackEnemy") },
			{ "generatePositions", new [] {
				At (new GameObject ("generatePosition1"), 20, 0, 40),
				At (new GameObject ("generatePosition2"), -20, 0, 40),
				At (new GameObject ("generatePosition3"), 0, 0, 60)
			} },
			{ "pointOfCreation", At (new GameObject ("enemyPoint"), 10, 0, 50) },
			{ "helicopter", helicopter },
			{ "myTruck", truck },
			{ "myboat", boat }
		};
		GameObject enemies = new GameObject ("Mode3Enemies");
		// A missing stored level reads as 1. Levels 7 and 8 share one handler, and any level
		// outside 1 to 10 gets no schedule (null).
		MonoBehaviour schedule = PlayerPrefs.GetInt ("CurrentLevelInWaterMode", 1) switch {
			1 => enemies.AddComponent<Mode3level1> (),
			2 => enemies.AddComponent<Mode3level2> (),
			3 => enemies.AddComponent<Mode3level3> (),
			4 => enemies.AddComponent<Mode3level4> (),
			5 => enemies.AddComponent<Mode3level5> (),
			6 => enemies.AddComponent<Mode3level6> (),
			7 or 8 => enemies.AddComponent<Mode3EnemiesHandler> (),
			9 => enemies.AddComponent<level9> (),
			10 => enemies.AddComponent<Mode3level10> (),
			_ => null
		};
		// Only fields whose name is a key in the table are filled, so a schedule that lacks some
		// of them just gets fewer. With a null schedule the empty array makes the loop do nothing.
		foreach (FieldInfo field in schedule?.GetType ().GetFields () ?? new FieldInfo[0])
			if (fields.TryGetValue (field.Name, out object value))
				field.SetValue (schedule, value);
	}

	/// <summary>
	/// Returns the object it was given, so an object can be created and placed in one expression.
	/// </summary>
	static GameObject At (GameObject place, float x, float y, float z)
	{
		place.transform.position = new Vector3 (x, y, z);
		return place;
	}
}

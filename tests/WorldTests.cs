/*
 * xUnit tests for level scripts outside the player: tutorial popups, sound gating, timed scene
 * loads, health bars, enemy zones, hazards, spawners, movers, cameras, touch controls, and mesh
 * merging and baking. Each test builds the objects and public fields a script needs and steps
 * frames and seconds through Host. It then reads back PlayerPrefs, object activity, transforms,
 * the log or the loaded scene name. Several delays are checked by a pair of runs that brackets the
 * deadline, so a changed delay fails on one side or the other.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using ThirdPersonCamera;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class TutorialTests : Game
{
	[Fact]
	public void TaskPopupPausesAndItsCloseButtonsRestoreTimeAndPause ()
	{
		Load ("Level1");
		Sound ();
		TaskManager tasks = new GameObject ("Tasks").AddComponent<TaskManager> ();
		// ShowTask is set before Host.Wire and the first frame, so the task panel opens at start,
		// hiding the punch button and keeping pause off.
		tasks.ShowTask = true;
		Host.Wire (tasks);
		Host.Frame ();
		Assert.True (tasks.TaskObj.activeSelf);
		Assert.False (tasks.PunchBtn.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("CanShowPause"));
		// Closing the task restores the punch button. Pause is allowed again 0.22 seconds later,
		// and the starting help opens and pauses 0.6 seconds after that.
		tasks.ButtonActions ("TaskClose");
		Assert.False (tasks.TaskObj.activeSelf);
		Assert.True (tasks.PunchBtn.activeSelf);
		Host.Run (0.22f);
		Assert.Equal (1, PlayerPrefs.GetInt ("CanShowPause"));
		Host.Run (0.6f);
		Assert.True (tasks.StartingHelpObj.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// Each help close resumes time. The map help follows 1.52 seconds later and, once it is
		// closed, the key help appears 1.02 seconds after that.
		tasks.ButtonActions ("StartingClose");
		Assert.Equal (1, Time.timeScale);
		Host.Run (1.52f);
		Assert.True (tasks.MapHelp.activeSelf);
		Assert.Equal (0, Time.timeScale);
		tasks.ButtonActions ("MapClose");
		Host.Run (1.02f);
		Assert.True (tasks.KeyHelp2.activeSelf);
	}

	[Fact]
	public void BackClosesTheOpenLevelOnePopupAndRestoresTheHud ()
	{
		Load ("Level1");
		PopUpManager popups = Make<PopUpManager> ();
		// The touch object gets its NewTouch and a Knob child before the first frame.
		popups.TouchObj.AddComponent<NewTouch> ();
		Img ("Knob").transform.parent = popups.TouchObj.transform;
		Host.Frame ();
		// ShowMap, sent by name, opens the fourth Level1 popup and hides the punch button. Back
		// closes it, restores the HUD, hides the dark overlay and leaves ShowingLiftIcon at 7.
		popups.gameObject.SendMessage ("ShowMap");
		Assert.True (popups.Level1PopUp4.activeSelf);
		Assert.False (popups.PunchBtn.activeSelf);
		popups.ButtonActions ("Back");
		Assert.False (popups.Level1PopUp4.activeSelf);
		Assert.True (popups.PunchBtn.activeSelf);
		Assert.False (popups.BlackImg.activeSelf);
		Assert.Equal (7, PlayerPrefs.GetInt ("ShowingLiftIcon"));
	}
}

public class SoundTests : Game
{
	[Fact]
	public void EffectsPlayOnlyWithSoundOnAndMusicOnlyWithMusicOn ()
	{
		// With SoundBool and MusicBool unset, neither the click nor the background music plays.
		SoundController sound = Sound ();
		Host.Frame ();
		sound.PlayClickSound ();
		Assert.DoesNotContain ("Audio plays clickSound", Host.Log);
		Assert.DoesNotContain ("Audio plays BgSound", Host.Log);
		PlayerPrefs.SetInt ("SoundBool", 1);
		PlayerPrefs.SetInt ("MusicBool", 1);
		// SelectedChar 9 still plays JumpSound1.
		PlayerPrefs.SetInt ("SelectedChar", 9);
		sound.PlayJumpSound ();
		Assert.Contains ("Audio plays JumpSound1", Host.Log);
		// A second sound controller is marked as an assistant level and joined by the kid script.
		// ActionSound plays at once, while BgSound and kidnap2 play only after about a second.
		Sound ().IsAsstLevel = true;
		new GameObject ("Kid").AddComponent<nap2SoundKid> ();
		Host.Frame ();
		Assert.Contains ("Audio plays ActionSound", Host.Log);
		Assert.DoesNotContain ("Audio plays BgSound", Host.Log);
		Host.Run (1.02f);
		Assert.Contains ("Audio plays BgSound", Host.Log);
		Assert.Contains ("Audio plays kidnap2", Host.Log);
	}
}

public class TimerTests : Game
{
	[Fact]
	public void CountdownsAndTimedLoadsChangeSceneAndKeptObjectsSurvive ()
	{
		// The object with DontDestroyOnLoad survives the scene change below, while Next is gone.
		new GameObject ("Kept").AddComponent<DontDestroyOnLoad> ();
		LoadNextScene next = new GameObject ("Next").AddComponent<LoadNextScene> ();
		next.LevelToLoad = "Story";
		next.TimeToLoad = 1.5f;
		// At exactly TimeToLoad, 1.5 seconds, nothing has loaded; 0.04 seconds later Story has.
		Host.Run (1.5f);
		Assert.Equal ("", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("Story", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Kept"));
		Assert.Null (GameObject.Find ("Next"));
		// A fail counter of 3 loads LevelFail between 2.9 and 3.1 seconds.
		new GameObject ("Counter").AddComponent<LevelFailCounter> ().LevelFailCounteValue = 3;
		Host.Run (2.9f);
		Assert.Equal ("Story", Application.loadedLevelName);
		Host.Run (0.2f);
		Assert.Equal ("LevelFail", Application.loadedLevelName);
	}
}

public class BarTests : Game
{
	[Fact]
	public void EnemyBarShowsHealthLeftAndTruckBarTheHitsTaken ()
	{
		EnemyHealthReducer enemyBar = new GameObject ("EnemyBar").AddComponent<EnemyHealthReducer> ();
		enemyBar.EnemyHealth = Img ("Fill");
		enemyBar.EnemyObj = new GameObject ("Enemy");
		// The enemy's health at the first frame, 120, is the bar's full value, so a drop to 30
		// gives 30 / 120 = 0.25.
		enemyBar.EnemyObj.AddComponent<EnemyController> ().HealthOfTheEnemy = 120;
		GameObject truck = new GameObject ("Truck");
		truck.AddComponent<CountForTruckHit> ();
		truck.SetActive (false);
		ObjectsHealthReducer truckBar = new GameObject ("TruckBar").AddComponent<ObjectsHealthReducer> ();
		// With StartingHealth 4, one car hit shows 3 / 4 = 0.75.
		truckBar.StartingHealth = 4;
		truckBar.HealthBg = Img ("TruckFill");
		truckBar.HealthBg.SetActive (false);
		ActivateTruck gate = new GameObject ("Gate").AddComponent<ActivateTruck> ();
		gate.Truck = truck;
		gate.HealthOfTheTruck = truckBar.HealthBg;
		Host.Frame ();
		enemyBar.EnemyObj.GetComponent<EnemyController> ().HealthOfTheEnemy = 30;
		// The player entering the gate activates the truck.
		Touch (gate.gameObject, Tagged ("Player", "Player"));
		Assert.True (truck.activeSelf);
		Host.Frame ();
		// Only the car counts as a hit and the road collision is ignored, so NoOfHits is 1.
		truck.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Car", "CarObj").GetComponent<Collider> ()));
		truck.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Road", "Untagged").GetComponent<Collider> ()));
		Host.Frame ();
		Assert.Equal (0.25f, enemyBar.EnemyHealth.GetComponent<Image> ().fillAmount, 3);
		Assert.Equal (1, CountForTruckHit.NoOfHits);
		Assert.Equal (0.75f, truckBar.HealthBg.GetComponent<Image> ().fillAmount, 3);
		// NoOfHits is static, and a truck script starting in a new scene resets it to 0.
		Load ("Level2");
		new GameObject ("Truck").AddComponent<CountForTruckHit> ();
		Host.Frame ();
		Assert.Equal (0, CountForTruckHit.NoOfHits);
	}

	[Fact]
	public void EnemyZoneStopsItsEnemiesTrackingThePlayer ()
	{
		MakeEnemyInActive zone = new GameObject ("Zone").AddComponent<MakeEnemyInActive> ();
		zone.EnemyObjs = new[] { new GameObject ("Enemy"), new GameObject ("Prop") };
		EnemyController enemy = zone.EnemyObjs [0].AddComponent<EnemyController> ();
		enemy.PlayerWithInRange = enemy.TempForStorePlayerInRange = true;
		// A car entering the zone changes nothing; the player clears both range flags. The Prop
		// entry has no EnemyController and is passed over.
		Touch (zone.gameObject, Tagged ("Car", "CarObj"));
		Assert.True (enemy.PlayerWithInRange);
		Touch (zone.gameObject, Tagged ("Hero", "Player"));
		Assert.False (enemy.PlayerWithInRange);
		Assert.False (enemy.TempForStorePlayerInRange);
	}
}

public class HazardTests : Game
{
	[Fact]
	public void BombLandingNearThePlayerCostsTenAndExplodes ()
	{
		MakeExplosion bomb = new GameObject ("Bomb").AddComponent<MakeExplosion> ();
		bomb.Explosion = new GameObject ("Blast");
		bomb.Explosion.SetActive (false);
		// The bomb sits three units along z from the origin, and the test expects that to be near
		// enough to the hero for a hit.
		bomb.transform.position = new Vector3 (0, 0, 3);
		Host.Frame ();
		Sound ();
		PlayerController hero = Hero ();
		Host.Frame ();
		// Landing on the road costs the hero 10 (100 to 90) and shows the explosion. A frame later
		// the bomb's script is removed.
		bomb.gameObject.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Road", "Untagged").GetComponent<Collider> ()));
		Assert.Equal (90, hero.HealthOfThePlayer);
		Assert.True (bomb.Explosion.activeSelf);
		Host.Frame ();
		Assert.Null (bomb.GetComponent<MakeExplosion> ());
	}

	[Fact]
	public void WreckedCarIsCountedAndExplodesLater ()
	{
		Sound ();
		GameObject car = new GameObject ("Car");
		VehicleDamageCount damage = car.AddComponent<VehicleDamageCount> ();
		// Damage 10 does not count as wrecked. At 0 the car is counted once within 0.1 seconds and
		// not again, and 3.5 seconds later the explosion shows and the car is hidden.
		damage.DamageCount = 10;
		damage.Level3CarExplosion = new GameObject ("Explosion");
		damage.Level3CarExplosion.SetActive (false);
		damage.Level3CarExplosion.transform.parent = car.transform;
		Host.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("CountForCarsDamaged"));
		damage.DamageCount = 0;
		Host.Run (0.1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("CountForCarsDamaged"));
		Host.Run (3.5f);
		Assert.Equal (1, PlayerPrefs.GetInt ("CountForCarsDamaged"));
		Assert.True (damage.Level3CarExplosion.activeSelf);
		Assert.False (car.activeSelf);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void EnemyReachingTheLevel17TriggerFailsTheLevel (bool withHud)
	{
		Hero ();
		// The false case makes the trigger through Make with HudObj named, and only the true case
		// asserts on HudObj.
		TriggerCheckForlevel17 trigger = withHud ? Make<TriggerCheckForlevel17> () : Make<TriggerCheckForlevel17> (null, "HudObj");
		Host.Frame ();
		GameObject enemy = new GameObject ("Enemy");
		GameObject body = Tagged ("Body", "Untagged");
		body.transform.parent = enemy.transform;
		// A car is ignored. A body whose parent is named Enemy hides the HUD, map and helicopter,
		// shows the explosion and loads LevelFail within 2.1 seconds.
		Touch (trigger.gameObject, Tagged ("Car", "CarObj"));
		if (withHud) Assert.True (trigger.HudObj.activeSelf);
		Assert.True (trigger.MapObj.activeSelf);
		Touch (trigger.gameObject, body);
		if (withHud) Assert.False (trigger.HudObj.activeSelf);
		Assert.False (trigger.MapObj.activeSelf);
		Assert.False (trigger.Helicopter.activeSelf);
		Assert.True (trigger.Explosion.activeSelf);
		Host.Run (2.1f);
		Assert.Equal ("LevelFail", Application.loadedLevelName);
	}
}

public class MotionTests : Game
{
	[Fact]
	public void SpawnersCreateTheirResourcesOnTime ()
	{
		new GameObject ("Gun").AddComponent<LoadBullet> ();
		new GameObject ("Props").AddComponent<LoadFromRes> ();
		// The first frame fires one bullet, a second appears by 4 seconds, and the street props
		// are placed at a fixed position.
		Host.Frame ();
		Assert.Single (UnityEngine.Object.FindObjectsOfType<Transform> (), t => t.name == "Bullet(Clone)");
		Host.Run (4);
		Assert.Equal (2, Array.FindAll (UnityEngine.Object.FindObjectsOfType<Transform> (), t => t.name == "Bullet(Clone)").Length);
		Assert.Equal (new Vector3 (-167.9558f, 45.87109f, -80.95264f), GameObject.Find ("StreetProps(Clone)").transform.position);
	}

	[Fact]
	public void MoversPushSpinAndSwing ()
	{
		GameObject shell = new GameObject ("Shell");
		shell.AddComponent<Rigidbody> ();
		shell.AddComponent<AddForce> ();
		Rotate wheel = new GameObject ("Wheel").AddComponent<Rotate> ();
		wheel.Speed = 90;
		Rotatey fan = new GameObject ("Fan").AddComponent<Rotatey> ();
		fan.Speed = 45;
		RotateTyre tyre = new GameObject ("Tyre").AddComponent<RotateTyre> ();
		tyre.Speed = 1;
		MB_ExampleMover mover = new GameObject ("Mover").AddComponent<MB_ExampleMover> ();
		mover.axis = 1;
		// After one second the pushed shell moves at 10 along z, the wheel has turned 90 degrees
		// about x, the fan 45 about y, and the tyre 50 about x at Speed 1. The mover swings to y =
		// 5 sin(t) at x 5.
		Host.Run (1);
		Assert.Equal (10, shell.GetComponent<Rigidbody> ().velocity.z, 3);
		Assert.Equal (90, wheel.transform.localEulerAngles.x, 1);
		Assert.Equal (45, fan.transform.localEulerAngles.y, 1);
		Assert.Equal (50, tyre.transform.localEulerAngles.x, 1);
		Assert.Equal (5 * Mathf.Sin (Time.time), mover.transform.position.y, 3);
		Assert.Equal (5, mover.transform.position.x, 3);
	}
}

public class CameraTests : Game
{
	[Fact]
	public void FollowCameraTurnsBehindTheVehicleFacingItAndRisesTowardItsHeight ()
	{
		SmoothFollowCSharp follow = new GameObject ("Camera").AddComponent<SmoothFollowCSharp> ();
		follow.Vehicle1 = new GameObject ("Car").transform;
		// The car is at height 2 facing +x (yaw 90). After three seconds the camera sits 10 behind
		// it at x -10 and z 0, has risen to between 6.9 and 7, and faces yaw 90.
		follow.Vehicle1.position = new Vector3 (0, 2, 0);
		follow.Vehicle1.eulerAngles = new Vector3 (0, 90, 0);
		Host.Run (3);
		Assert.Equal (-10, follow.transform.position.x, 1);
		Assert.Equal (0, follow.transform.position.z, 1);
		Assert.InRange (follow.transform.position.y, 6.9f, 7f);
		Assert.Equal (90, follow.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void LockOnTurnsTheCameraToTheFirstTarget ()
	{
		LockOnTarget lockOn = new GameObject ("Camera").AddComponent<LockOnTarget> ();
		// A target at x 10 makes the camera lock on, disabling FreeForm and turning to about yaw
		// 90. Destroying the target hands control back to FreeForm within two frames.
		new GameObject ("Boss").AddComponent<Targetable> ().transform.position = new Vector3 (10, 0, 0);
		Host.Run (3);
		Assert.False (lockOn.GetComponent<FreeForm> ().cameraEnabled);
		Assert.InRange (lockOn.transform.eulerAngles.y, 85, 90.01f);
		UnityEngine.Object.Destroy (lockOn.followTarget.gameObject);
		Host.Frame ();
		Host.Frame ();
		Assert.True (lockOn.GetComponent<FreeForm> ().cameraEnabled);
	}
}

public class TouchTests : Game
{
	[Fact]
	public void StickOffsetsWhilePressedAndZeroOnRelease ()
	{
		UiMultiTouch stick = Img ("Stick").AddComponent<UiMultiTouch> ();
		stick.Text1 = Img ("Label").AddComponent<Text> ();
		stick.button = Img ("Knob");
		stick.button.transform.parent = stick.transform;
		Host.Frame ();
		// A press followed by a release at x 25 reads Xvalue 50 after 0.2 seconds. Lifting the
		// pointer zeroes it, and the label reads NotClicking.
		stick.OnPointerDown (new PointerEventData ());
		Host.ReleaseMouse (new Vector3 (25, 0, 0));
		Host.Run (0.2f);
		Assert.Equal (50, UiMultiTouch.Xvalue, 1);
		stick.OnPointerUp (new PointerEventData ());
		Host.Frame ();
		Assert.Equal (0, UiMultiTouch.Xvalue);
		Assert.Equal ("NotClicking", stick.Text1.text);
		PointerDownScript button = new GameObject ("Jump").AddComponent<PointerDownScript> ();
		// The button counts as pressed from enter until either up or exit, and it accepts null
		// event data.
		button.OnPointerEnter (null);
		Assert.True (button.pressing);
		button.OnPointerUp (null);
		Assert.False (button.pressing);
		button.OnPointerEnter (null);
		button.OnPointerExit (null);
		Assert.False (button.pressing);
		Test held = new GameObject ("Held").AddComponent<Test> ();
		// While held, a frame logs True; releasing clears the static active.
		held.OnPointerDown (null);
		Host.Frame ();
		Assert.Equal ("True", Host.Log [Host.Log.Count - 1]);
		held.OnPointerUp (null);
		Assert.False (Test.active);
	}
}

public class MeshTests : Game
{
	/// <summary>
	/// One triangle, with vertices at 0, +x and +y, placed at the given position.
	/// </summary>
	static GameObject Quad (string name, Vector3 position)
	{
		GameObject go = new GameObject (name);
		go.transform.position = position;
		go.AddComponent<MeshFilter> ().mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.right, Vector3.up }, triangles = new[] { 0, 1, 2 } };
		return go;
	}

	/// <summary>The parts under a street that merges them, after its first frame; the merged mesh.</summary>
	static Mesh Merged (params GameObject[] parts)
	{
		// The parts become children of the root before its first frame. The result is read from
		// the clone of EmptyCombinedPrefab, which must carry a MeshFilter.
		dREduceDrawCall root = new GameObject ("Street").AddComponent<dREduceDrawCall> ();
		root.EmptyCombinedPrefab = new GameObject ("Combined");
		root.EmptyCombinedPrefab.AddComponent<MeshFilter> ();
		foreach (GameObject part in parts) part.transform.parent = root.transform;
		Host.Frame ();
		return GameObject.Find ("Combined(Clone)").GetComponent<MeshFilter> ().mesh;
	}

	[Fact]
	public void ChildrenMeshesMergeInWorldSpaceAndHide ()
	{
		GameObject a = Quad ("A", new Vector3 (10, 0, 0)), b = Quad ("B", new Vector3 (0, 0, 5));
		Mesh merged = Merged (a, b);
		// Vertices are in world space and triangles are offset by each part's start. A's vertex 1
		// is (1, 0, 0) + (10, 0, 0) = (11, 0, 0); B's vertex 2 is (0, 1, 0) + (0, 0, 5) = (0, 1,
		// 5) at index 3 + 2 = 5; B's triangle 0, 1, 2 becomes 3, 4, 5. The parts are hidden
		// afterwards.
		Assert.Equal (6, merged.vertexCount);
		Assert.Equal (new Vector3 (11, 0, 0), merged.vertices [1]);
		Assert.Equal (new Vector3 (0, 1, 5), merged.vertices [5]);
		Assert.Equal (new[] { 0, 1, 2, 3, 4, 5 }, merged.triangles);
		Assert.False (a.activeSelf);
	}

	[Fact]
	public void MergedMeshPastSixteenBitIndicesKeepsEveryVertex ()
	{
		GameObject a = Quad ("A", Vector3.zero), b = Quad ("B", Vector3.zero);
		foreach (GameObject part in new[] { a, b }) {
			// Two 40000-vertex parts merge to 80000, past the 65535 that a 16-bit mesh here
			// refuses, so the merged mesh must use 32-bit indices to keep them all. B's index
			// 39999 becomes 40000 + 39999 = 79999.
			part.GetComponent<MeshFilter> ().mesh.vertices = new Vector3[40000];
			part.GetComponent<MeshFilter> ().mesh.triangles = new[] { 0, 1, 39999 };
		}
		Mesh merged = Merged (a, b);
		Assert.Equal (80000, merged.vertexCount);
		Assert.Equal (79999, merged.triangles [5]);
	}

	[Fact]
	public void BakeButtonBuildsTheCombinedMeshAndShowsTheTime ()
	{
		BakeTexturesAtRuntime baker = new GameObject ("Baker").AddComponent<BakeTexturesAtRuntime> ();
		baker.target = new GameObject ("Target");
		MB3_TextureBaker textures = baker.target.AddComponent<MB3_TextureBaker> ();
		textures.objsToMesh.Add (Quad ("A", Vector3.zero));
		textures.objsToMesh.Add (Quad ("B", Vector3.one));
		baker.target.AddComponent<MB3_MeshBaker> ();
		Host.Frame ();
		// The button is pressed by its label. Baking the two quads gives a 6-vertex mesh, a
		// Diffuse material and a label with the bake time.
		Host.PressButton ("Combine textures & build combined mesh");
		Host.Frame ();
		Assert.Equal (6, baker.target.GetComponent<MB3_MeshBaker> ().combinedMesh.vertexCount);
		Assert.Equal ("Diffuse", textures.resultMaterial.name);
		Assert.StartsWith ("Time to bake textures: ", Host.Labels [0]);
	}
}

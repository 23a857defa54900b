using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class HeroTests : Game
{
	/// <summary>
	/// Set by Level; xUnit builds a fresh instance per test, so these fields never carry over
	/// between tests.
	/// </summary>
	PlayerController hero;
	UiManager hud;

	/// <summary>
	/// Loads the scene first, then builds sound, hero and HUD and runs one frame before the test
	/// acts.
	/// </summary>
	void Level (string scene = "Level2")
	{
		Load (scene);
		Sound ();
		hero = Hero ();
		hud = Hud ();
		Host.Frame ();
	}

	[Fact]
	public void PunchAndKickComboWithASharedLockout ()
	{
		// These are set before Level so the hero reads them when it is built: sound on, and
		// character 1 with weapon 1.
		PlayerPrefs.SetInt ("SoundBool", 1);
		PlayerPrefs.SetInt ("SelectedChar", 1);
		PlayerPrefs.SetInt ("Player1SelectedWeaponNo", 1);
		Level ();
		hud.ButtonActions ("Punch");
		Host.Frame ();
		Assert.True (InState (hero.m_Animator, "Punch0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PlayerAttacking"));
		Assert.Contains ("Audio plays WeaponSwing", Host.Log);
		// A kick inside the punch's lockout is refused. After 0.6 seconds the next punch advances
		// the combo to Punch1, and 0.3 seconds later a kick is accepted.
		hud.ButtonActions ("Kick");
		Assert.True (InState (hero.m_Animator, "Punch0"));
		Host.Run (0.6f);
		hud.ButtonActions ("Punch");
		Assert.True (InState (hero.m_Animator, "Punch1"));
		Host.Run (0.3f);
		hud.ButtonActions ("Kick");
		Assert.True (InState (hero.m_Animator, "Kick0"));
		// The leg colliders are on during the kick. 1.2 seconds later they are off and
		// PlayerAttacking is back to 0.
		Assert.True (hero.RightLeg.GetComponent<BoxCollider> ().enabled);
		Host.Run (1.2f);
		Assert.False (hero.LeftLeg.GetComponent<BoxCollider> ().enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayerAttacking"));
		Host.HoldKey (KeyCode.X);
		Host.Frame ();
		Assert.True (InState (hero.m_Animator, "Kick0"));
	}

	[Fact]
	public void LiftCarryAndThrowACar ()
	{
		Level ();
		GameObject car = Tagged ("Car", "CarObj");
		// A heavy car with a movement script; lifting must freeze both.
		car.AddComponent<Rigidbody> ().mass = 1000;
		car.AddComponent<MoveChar> ();
		TempliftCheck reach = hero.LiftObjRef.AddComponent<TempliftCheck> ();
		Host.Frame ();
		// Touch is followed by an explicit OnTriggerStay. That sets CanLift and TempForLiftingObj
		// and, a frame later, shows the lift icon.
		Touch (hero.LiftObjRef, car);
		hero.LiftObjRef.SendMessage ("OnTriggerStay", car.GetComponent<Collider> ());
		Assert.Equal (1, PlayerPrefs.GetInt ("CanLift"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TempForLiftingObj"));
		Host.Frame ();
		Assert.True (hud.LiftObjImg.activeSelf);
		// Lifting parents the car to LiftObjPos, makes its body kinematic and turns off its
		// collider and MoveChar.
		hud.ButtonActions ("LiftUp");
		Assert.Equal (1, PlayerPrefs.GetInt ("LiftedTheObject"));
		Assert.Same (hero.LiftObjPos.transform, car.transform.parent);
		Assert.True (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (car.GetComponent<BoxCollider> ().enabled);
		Assert.False (car.GetComponent<MoveChar> ().enabled);
		Host.Run (1.1f);
		Assert.True (hud.ThrowObjImg.activeSelf);
		// Throwing costs 5 health (100 to 95) and sets the explosion flag. About 1.1 seconds later
		// the car is released forward at 20 along z and CanLift clears; its collider returns after
		// another 0.36 seconds.
		hud.ButtonActions ("Throw");
		Assert.Equal (95, hero.HealthOfThePlayer);
		Assert.Equal (1, PlayerPrefs.GetInt ("HaveTheExplosion"));
		Host.Run (1.12f);
		Assert.Null (car.transform.parent);
		Assert.False (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (20, car.GetComponent<Rigidbody> ().velocity.z, 3);
		Assert.Equal (0, PlayerPrefs.GetInt ("CanLift"));
		Host.Run (0.36f);
		Assert.True (car.GetComponent<BoxCollider> ().enabled);
		// Leaving the reach trigger clears TempForLiftingObj.
		hero.LiftObjRef.SendMessage ("OnTriggerExit", car.GetComponent<Collider> ());
		Assert.Equal (0, PlayerPrefs.GetInt ("TempForLiftingObj"));
	}

	[Fact]
	public void NothingIsLiftedWhileAnotherObjectIsCarried ()
	{
		Level ();
		// While something is carried, touching a liftable box neither sets CanLift nor records the
		// box.
		PlayerPrefs.SetInt ("LiftedTheObject", 1);
		Touch (hero.LiftObjRef, Tagged ("Box", "LiftableObj"));
		Assert.Equal (0, PlayerPrefs.GetInt ("CanLift"));
		Assert.Null (hero.LiftObjRef.GetComponent<CheckingWhichObjToLift> ().LiftableObj);
	}

	[Fact]
	public void SuperPowerChargesThenFiresOnPunch ()
	{
		Level ();
		// With TimeToIncreasePower 50 the charge reaches 100 within 2.05 seconds, shows
		// SuperPowerObj and pauses the game with timeScale 0. Two more seconds leave it at 100.
		hero.TimeToIncreasePower = 50;
		Host.Run (2.05f);
		Assert.Equal (100, PlayerPrefs.GetInt ("PunchValue"));
		Assert.True (hero.SuperPowerObj.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Host.Run (2);
		Assert.Equal (100, PlayerPrefs.GetInt ("PunchValue"));
		Time.timeScale = 1;
		// A full charge turns the next punch into SuperPower and spends the charge. 0.52 seconds
		// later the effect shows and a crater has been spawned.
		hud.ButtonActions ("Punch");
		Assert.True (InState (hero.m_Animator, "SuperPower"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PunchValue"));
		Host.Run (0.52f);
		Assert.True (hero.SuperPowerEffect.activeSelf);
		Assert.NotNull (GameObject.Find ("CraterMobile(Clone)"));
	}

	[Fact]
	public void EnemyHitsCostStaminaAndDeathOffersTheReviveAfterThreeSeconds ()
	{
		Level ("AssistantLevel2");
		GameObject enemy = new GameObject ("Enemy");
		// The enemy stands in Punch2, so its hands count as attacking. A hit costs its stamina of
		// 30, taking health from 100 to 70, and plays one of three hit responses.
		enemy.AddComponent<Animator> ().CrossFade ("Punch2", 0);
		enemy.AddComponent<EnemyController> ().StaminaOfTheEnemy = 30;
		GameObject hands = Tagged ("Hands", "Hands");
		hands.transform.parent = enemy.transform;
		Touch (hero.gameObject, hands);
		Assert.Equal (70, hero.HealthOfThePlayer);
		Assert.True (InState (hero.m_Animator, "HitResponce1") || InState (hero.m_Animator, "HitResponce2") || InState (hero.m_Animator, "HitResponce3"));
		// Back in Grounded, the same hands do no harm.
		enemy.GetComponent<Animator> ().CrossFade ("Grounded", 0);
		Touch (hero.gameObject, hands);
		Assert.Equal (70, hero.HealthOfThePlayer);
		// Health above 100 is clamped back to 100 within a frame.
		hero.HealthOfThePlayer = 150;
		Host.Frame ();
		Assert.Equal (100, hero.HealthOfThePlayer);
		// Touching a LevelFail object kills the hero, counts a play of AssistantLevel2 and hides
		// the HUD. The save-me panel appears between 3 and 3.2 seconds later.
		Touch (hero.gameObject, Tagged ("LevelFail", "Untagged"));
		Host.Frame ();
		Assert.Equal (1, hero.m_Animator.GetInteger ("DeadValue"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfTimeAssistant2LevelPlayed"));
		Assert.False (hero.HudObj.activeSelf);
		Host.Run (3);
		Assert.False (hero.SaveMeObj.activeSelf);
		Host.Run (0.2f);
		Assert.True (hero.SaveMeObj.activeSelf);
	}

	[Fact]
	public void PickupsAndLevelTriggers ()
	{
		Level ();
		new GameObject ("PickupHealth");
		new GameObject ("StarsForMap");
		// A health box adds 30 (50 to 80), counts itself and is destroyed on the next frame,
		// leaving a heart effect behind.
		hero.HealthOfThePlayer = 50;
		GameObject health = Tagged ("HealthBox", "Health");
		health.AddComponent<bl_MiniMapItem> ();
		Touch (hero.gameObject, health);
		Assert.Equal (80, hero.HealthOfThePlayer);
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfHealthBoxexCollected"));
		// A key sets its popup flags, and a drums object turns on the jump help.
		GameObject key = Tagged ("Key", "Key");
		key.AddComponent<bl_MiniMapItem> ();
		Touch (hero.gameObject, key);
		Assert.Equal (1, PlayerPrefs.GetInt ("CanShowkey"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TempForKeyPopup"));
		Touch (hero.gameObject, Tagged ("DrumsObj", "Untagged"));
		Assert.Equal (1, PlayerPrefs.GetInt ("JumpHelp"));
		Host.Frame ();
		// A destroyed object compares false through Unity's bool conversion.
		Assert.False (health);
		Assert.NotNull (GameObject.Find ("PickupHeart(Clone)"));
		// Entering an ActiveEnemy zone wakes its enemies, marks the player in range and disables
		// the zone's collider so it fires once.
		GameObject zone = Tagged ("Zone", "ActiveEnemy");
		MakeEnemyActive active = zone.AddComponent<MakeEnemyActive> ();
		active.EnemyObjs = new[] { new GameObject ("Enemy1") };
		active.EnemyObjs [0].AddComponent<EnemyController> ();
		active.EnemyObjs [0].SetActive (false);
		Touch (hero.gameObject, zone);
		Assert.True (active.EnemyObjs [0].activeSelf);
		Assert.True (active.EnemyObjs [0].GetComponent<EnemyController> ().PlayerWithInRange);
		Assert.False (zone.GetComponent<BoxCollider> ().enabled);
		// The Level5 task trigger sets its flag and shows the task object after 0.82 seconds. The
		// health popup that follows pauses the game.
		Touch (hero.gameObject, Tagged ("Level5TaskObj", "Untagged"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CallTargetLevel5"));
		Host.Run (0.82f);
		Assert.True (hero.Level5TaskObj.activeSelf);
		Time.timeScale = 1;
		Touch (hero.gameObject, Tagged ("HealthPopUp", "Untagged"));
		Assert.True (hero.HealthObj.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Time.timeScale = 1;
		// Reaching the destination turns FinalPosObj to yaw 180 and loads Levelcomplete within
		// 2.02 seconds.
		Touch (hero.gameObject, Tagged ("Destination", "Destination"));
		Assert.Equal (180, hero.FinalPosObj.transform.localEulerAngles.y, 3);
		Host.Run (2.02f);
		Assert.Equal ("Levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void DestructionScoresOncePerSecondAndWakesTheLevelsMilestones ()
	{
		Level ("Level4");
		GameManagerScript manager = Make<GameManagerScript> ("GameManager");
		hero.IsDestructionLevel = true;
		hero.EnemyObjects = Objects ("Enemy", 4);
		foreach (GameObject enemy in hero.EnemyObjects) enemy.SetActive (false);
		hero.KeyObject = new GameObject ("Key");
		hero.KeyObject.SetActive (false);
		// The hero is put in Punch1 so that touching a lamp counts as a hit: 10 points, and the
		// lamp becomes a liftable body. A second lamp in the same instant adds nothing, which is
		// the once-per-second limit.
		hero.m_Animator.CrossFade ("Punch1", 0);
		GameObject lamp = Tagged ("Lamp", "Lamp");
		Touch (hero.gameObject, lamp);
		Assert.Equal (10, hero.CountForDestrruction);
		Assert.Equal ("LiftableObj", lamp.tag);
		Assert.NotNull (lamp.GetComponent<Rigidbody> ());
		Touch (hero.gameObject, Tagged ("Lamp2", "Lamp"));
		Assert.Equal (10, hero.CountForDestrruction);
		GameObject car = Tagged ("Car", "CarObj");
		car.AddComponent<Rigidbody> ().mass = 1000;
		car.AddComponent<VehicleDamageCount> ().DamageCount = 300;
		// The lift target is set directly and CanLift is forced, so lifting and throwing run
		// without triggers. The throw adds 100 (10 to 110) and takes 100 from the car's damage
		// count.
		hero.LiftObjRef.GetComponent<CheckingWhichObjToLift> ().LiftableObj = car;
		PlayerPrefs.SetInt ("CanLift", 1);
		hero.LiftUpFunction ();
		hero.ThrowFunction ();
		Assert.Equal (110, hero.CountForDestrruction);
		Assert.Equal (200, car.GetComponent<VehicleDamageCount> ().DamageCount);
		// At 110 the enemies stay asleep. At 500 the last enemy and the key wake, and LockObj
		// gives way to UnLockObj.
		Host.Frame ();
		Assert.False (hero.EnemyObjects [0].activeSelf);
		hero.CountForDestrruction = 500;
		Host.Frame ();
		Assert.True (hero.EnemyObjects [3].activeSelf);
		Assert.True (hero.KeyObject.activeSelf);
		Assert.False (manager.LockObj.activeSelf);
		Assert.True (manager.UnLockObj.activeSelf);
	}

	[Fact]
	public void Level3MilestoneCompletesTheTaskAndBlowsUpTheCar ()
	{
		Level ("Level3");
		GameManagerScript manager = Make<GameManagerScript> ("GameManager");
		GameObject wreck = new GameObject ("Wreck");
		hero.Level3CarExplosion = new GameObject ("Explosion");
		hero.Level3CarExplosion.SetActive (false);
		hero.Level3CarExplosion.transform.parent = wreck.transform;
		// A score of 100 in Level3 completes a task within 0.1 seconds. 3.5 seconds later the
		// explosion is shown detached from the wreck, and the wreck is hidden.
		hero.CountForDestrruction = 100;
		Host.Run (0.1f);
		Assert.Equal (1, manager.NoOfTasksCompleted);
		Assert.True (manager.UnLockObj2.activeSelf);
		Host.Run (3.5f);
		Assert.True (hero.Level3CarExplosion.activeSelf);
		Assert.Null (hero.Level3CarExplosion.transform.parent);
		Assert.False (wreck.activeSelf);
	}

	[Fact]
	public void HudWaitsForAPlayerThatComesLater ()
	{
		// The HUD is built a frame before any hero exists and must pick the hero up later: two
		// frames after it appears, the bar shows 40 / 100 = 0.4.
		Sound ();
		hud = Hud ();
		Host.Frame ();
		hero = Hero ();
		hero.HealthOfThePlayer = 40;
		Host.Frame ();
		Host.Frame ();
		Assert.Equal (0.4f, hud.HealthOfPlayer.GetComponent<Image> ().fillAmount, 3);
	}

	[Fact]
	public void HudFollowsThePlayerAndItsButtonsPauseAndLeave ()
	{
		Level ();
		hero.HealthOfThePlayer = 40;
		PlayerPrefs.SetInt ("PunchValue", 45);
		hero.TempForMakingSuperPunch = false;
		Host.Frame ();
		// Bars are fractions of 100: health 40 gives 0.4, and PunchValue 45 with
		// TempForMakingSuperPunch off gives 0.45.
		Assert.Equal (0.4f, hud.HealthOfPlayer.GetComponent<Image> ().fillAmount, 3);
		Assert.Equal (0.45f, hud.SuperPowerImg.GetComponent<Image> ().fillAmount, 3);
		hud.ButtonActions ("Jump");
		Assert.Equal (1, PlayerPrefs.GetInt ("IsJump"));
		TaskManager tasks = Make<TaskManager> ();
		Host.Frame ();
		// ShowTask opens the task panel, hides the map and pauses. PauseClose hides the pause
		// panel and resumes.
		hud.ButtonActions ("ShowTask");
		Assert.True (hud.TaskObj.activeSelf);
		Assert.False (tasks.MapObj.activeSelf);
		Assert.Equal (0, Time.timeScale);
		hud.ButtonActions ("PauseClose");
		Assert.False (hud.PauseObj.activeSelf);
		Assert.Equal (1, Time.timeScale);
		// Ads is called before PauseMoreGames, whose URL comes from NewUI.Instance.
		Ads ();
		Host.Frame ();
		hud.ButtonActions ("PauseMoreGames");
		Assert.Contains ("OpenURL " + NewUI.Instance.MoreGamesUrl, Host.Log);
		// Retry reloads Level2, which destroys the hero.
		hud.ButtonActions ("PauseRetry");
		Host.Frame ();
		Assert.Equal ("Level2", Application.loadedLevelName);
		Assert.False (hero);
	}

	[Fact]
	public void CharacterLookComesFromTheSavedChoices ()
	{
		// Character 3 with a weapon picks the Player3AnimatorWeapon controller. Hat number 2 turns
		// on Hats [1], so hat numbers count from 1.
		PlayerPrefs.SetInt ("SelectedChar", 3);
		PlayerPrefs.SetInt ("IsPlayer3SelectedWeapon", 1);
		PlayerPrefs.SetInt ("Player3SelectedHatNo", 2);
		Level ();
		Assert.Equal ("Player3AnimatorWeapon", hero.m_Animator.runtimeAnimatorController.name);
		ActivatingProps props = new GameObject ("Props").AddComponent<ActivatingProps> ();
		props.Hats = Objects ("Hat", 3);
		foreach (GameObject hat in props.Hats) hat.SetActive (false);
		Host.Wire (props);
		Host.Frame ();
		Assert.True (props.Hats [1].activeSelf);
		Assert.False (props.Hats [0].activeSelf);
	}
}

// The start. Unity runs these scripts; here this program does Unity's part for a first run: it
// builds each scene's objects as the game loads the scene, runs frames on the engine stand-in
// (stubs/), and taps what a player taps, from the splash screen to Level1.
using System;
using UnityEngine;
using UnityEngine.UI;

// Host.Reset also deletes the saved prefs, so the run starts with no coins or unlocks.
// Scenes.Build is hooked before the first load so that every scene, Splash included, gets its
// objects built when Host reports the load at the end of a frame.
Host.Reset ();
Host.SceneLoaded = Scenes.Build;
Application.LoadLevel ("Splash");
// Until steps frames until the loaded scene is Menu, and throws if that takes more than 2000
// frames.
Until ("Menu");
// Tap first runs 25 frames of 0.02 seconds, so the new scene's Awake and Start have run before the
// handler is called directly, as a click on that button would call it.
Tap ("ClaimBtn", () => Find<DailyBonusScript> ().DailyFunction ("ClaimBtn"));
Host.Run (2);
Console.WriteLine ("Coins after the daily bonus: " + PlayerPrefs.GetInt ("TotalScore"));
Application.LoadLevel ("CharSel");  // the menu's Play button
Until ("CharSel");
// Each foreach pass has its own button variable, and Tap runs the lambda at once, so every press
// gets its own label.
foreach (string button in new[] { "Next", "Prev", "Select" })
	Tap (button, () => CharSelection.Instance.ButtonActions (button));
// Reaching IntroLevel depends on what the three presses did; if they leave the game on CharSel,
// Until stops the run with "Stuck in CharSel".
Until ("IntroLevel");
Host.Run (1);
UiManager hud = Find<UiManager> ();
Tap ("Punch", () => hud.ButtonActions ("Punch"));
Tap ("Kick", () => hud.ButtonActions ("Kick"));
// This is 10 frames, so the attack values are read while the punch and kick are still under way.
Host.Run (0.2f);
Console.WriteLine ("Hero attacking " + PlayerPrefs.GetInt ("PlayerAttacking") + ", super power charge " + PlayerPrefs.GetInt ("PunchValue"));
Host.Run (1);
// No collision is simulated between the reach trigger and the car, so the trigger message is sent
// by hand with the car's collider. CheckingWhichObjToLift accepts it only because the car is
// tagged CarObj and LiftedTheObject is still 0.
GameObject.Find ("Reach").SendMessage ("OnTriggerEnter", GameObject.Find ("Car").GetComponent<Collider> ());
Console.WriteLine ("Car in reach, CanLift " + PlayerPrefs.GetInt ("CanLift"));
Tap ("LiftUp", () => hud.ButtonActions ("LiftUp"));
Host.Run (1.5f);
Console.WriteLine ("Car carried under " + GameObject.Find ("Car").transform.parent.name);
Tap ("Throw", () => hud.ButtonActions ("Throw"));
Host.Run (2);
Console.WriteLine ("Car thrown to " + GameObject.Find ("Car").transform.position + ", hero health " + PlayerController.Instance.HealthOfThePlayer);
// The hero reaching the destination is sent by hand in the same way, with the collider of the
// object tagged Destination.
GameObject.Find ("Player").SendMessage ("OnTriggerEnter", GameObject.Find ("Destination").GetComponent<Collider> ());
Until ("Levelcomplete");
Host.Run (2);
Console.WriteLine ("Coins after the level: " + PlayerPrefs.GetInt ("TotalScore"));
Tap ("Next", () => LevelCompleteScript.inst.LevelCompleteButtonAction ("Next"));
Until ("CharSel");
Tap ("Select", () => CharSelection.Instance.ButtonActions ("Select"));
Until ("LevelSelectionNew");
Tap ("NextBtn", () => Find<LevelSelectionNew> ().ButtonActions ("NextBtn"));
Until ("Level1");
Console.WriteLine ("Reached Level1.");

// Takes the first object found of that type; if there is none, indexing the empty array throws
// IndexOutOfRangeException.
static T Find<T> () where T : UnityEngine.Object { return UnityEngine.Object.FindObjectsOfType<T> () [0]; }

static void Tap (string button, Action press)
{
	Host.Run (0.5f);
	Console.WriteLine ("Tap " + button);
	press ();
}

static void Until (string scene)
{
	// The loop ends as soon as the scene name matches, so a scene that is already loaded costs no
	// frames.
	for (int i = 0; i < 2000 && Application.loadedLevelName != scene; i++) Host.Frame ();
	if (Application.loadedLevelName != scene) throw new InvalidOperationException ("Stuck in " + Application.loadedLevelName + ", expected " + scene);
}

/// <summary>What the Unity scenes on the first-run path hold, built as each loads.</summary>
public static class Scenes
{
	/// <summary>
	/// Host calls this after the old scene's root objects that are not kept are gone. A scene name
	/// with no case here gets only the sound controller.
	/// </summary>
	public static void Build (string scene)
	{
		Console.WriteLine ("== Scene " + scene);
		// Each scene gets a new SoundController with two AudioSources before its own objects.
		Sound ();
		switch (scene) {
		case "Splash":
			new GameObject ("Splash").AddComponent<LoadMainMenu> ();
			break;
		case "Menu":
			// mee is set in GirlGameConfigs.Awake, so after the first Menu frame a return to Menu
			// does not build a second ads object.
			if (!GirlGameConfigs.mee) Ads ();
			Menu ();
			break;
		case "CharSel":
			CharacterSelect ();
			break;
		case "IntroLevel":
			PlayerController hero = Hero ();
			hero.TimeToIncreasePower = 10;
			hero.IsIntroLevel = hero.Throwlevel = true;
			// CarObj is the tag that CheckingWhichObjToLift and CountForTruckHit react to.
			GameObject car = new GameObject ("Car") { tag = "CarObj" };
			car.transform.position = new Vector3 (0, 0, 2);
			car.AddComponent<Rigidbody> ().mass = 1200;
			car.AddComponent<BoxCollider> ();
			car.AddComponent<MoveChar> ();
			// This object is only found by its name and tag; a BoxCollider is added so that
			// GetComponent<Collider> can find it for the trigger message.
			new GameObject ("Destination") { tag = "Destination" }.AddComponent<BoxCollider> ();
			Hud ();
			break;
		case "Levelcomplete":
			Host.Wire (new GameObject ("LevelComplete").AddComponent<LevelCompleteScript> ());
			break;
		case "LevelSelectionNew":
			LevelSelect ();
			break;
		case "Loading":
			Host.Wire (new GameObject ("Loading").AddComponent<Loading> ());
			break;
		}
	}

	public static SoundController Sound ()
	{
		GameObject sound = new GameObject ("SoundController");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<AudioSource> ();
		return Host.Wire (sound.AddComponent<SoundController> ());
	}

	/// <summary>The kept ads object, with the eight products the store sells.</summary>
	public static GirlGameConfigs Ads ()
	{
		GameObject ads = new GameObject ("AdsObj");
		ads.AddComponent<DontDestroyOnLoad> ();
		ads.AddComponent<CallBAcksVideoInapps> ();
		GirlGameConfigs configs = ads.AddComponent<GirlGameConfigs> ();
		configs.skus = new[] { "noads", "coins1", "coins2", "coins3", "coins4", "allplayers", "alllevels", "everything" };
		configs.videoRewardCoinsToAdd = 500;
		ads.AddComponent<NewUI> ().MoreGamesUrl = "https://play.google.com/store/apps/developer?id=Example";
		return configs;
	}

	public static DailyBonusScript Menu ()
	{
		DailyBonusScript daily = new GameObject ("DailyBonus").AddComponent<DailyBonusScript> ();
		daily.MenuObj = new GameObject ("MenuObj");
		daily.MenuObj.AddComponent<Animator> ();
		daily.MenuObj.AddComponent<MenuScript> ();
		daily.TodayClaimBtn = Img ("TodayClaimBtn");
		return Host.Wire (daily);
	}

	public static CharSelection CharacterSelect ()
	{
		CharSelection select = new GameObject ("CharSel").AddComponent<CharSelection> ();
		// Nine models and nine price texts, index i named Model(i+1) and Price(i+1), so index 0 is
		// Model1.
		select.Players = new GameObject[9];
		select.PlayerPricesTexts = new Text[9];
		for (int i = 0; i < 9; i++) {
			select.Players [i] = new GameObject ("Model" + (i + 1));
			select.PlayerPricesTexts [i] = Img ("Price" + (i + 1)).AddComponent<Text> ();
		}
		return Host.Wire (select);
	}

	/// <summary>The hero with his reach trigger, legs and revive offer (hidden), and the stick.</summary>
	public static PlayerController Hero ()
	{
		GameObject player = new GameObject ("Player") { tag = "Player" };
		player.AddComponent<Animator> ();
		PlayerController hero = player.AddComponent<PlayerController> ();
		hero.HealthOfThePlayer = 100;
		hero.LiftObjRef = new GameObject ("Reach");
		hero.LiftObjRef.transform.parent = player.transform;
		hero.LiftObjRef.AddComponent<CheckingWhichObjToLift> ();
		hero.RightLeg = new GameObject ("RightLeg");
		hero.RightLeg.AddComponent<BoxCollider> ().enabled = false;
		hero.LeftLeg = new GameObject ("LeftLeg");
		hero.LeftLeg.AddComponent<BoxCollider> ().enabled = false;
		hero.SaveMeObj = new GameObject ("SaveMe");
		hero.SaveMeObj.SetActive (false);
		// The five fields named here stay null, while Wire gives every other unset public field a
		// new blank object.
		Host.Wire (hero, "TempForStoringLiftedObj", "EnemyObjects", "KeyObject", "EnemyObj", "EnemyAnimator");
		GameObject stick = new GameObject ("Stick");
		stick.AddComponent<NewTouch> ();
		Img ("Knob").transform.parent = stick.transform;
		return hero;
	}

	public static UiManager Hud ()
	{
		UiManager hud = new GameObject ("HUD").AddComponent<UiManager> ();
		hud.SuperPowerImg = Img ("SuperPowerImg");
		hud.HealthOfPlayer = Img ("HealthOfPlayer");
		// PlayerObj is left null, unlike the other unset fields of the HUD.
		return Host.Wire (hud, "PlayerObj");
	}

	public static LevelSelectionNew LevelSelect ()
	{
		LevelSelectionNew levels = new GameObject ("LevelSelection").AddComponent<LevelSelectionNew> ();
		levels.AllLevels = new GameObject[25];
		levels.LockedLevels = new GameObject[25];
		// The two arrays are filled in step, so Level(i+1) and Locked(i+1) share index i, from 0
		// to 24.
		for (int i = 0; i < 25; i++) {
			levels.AllLevels [i] = Img ("Level" + (i + 1));
			levels.LockedLevels [i] = new GameObject ("Locked" + (i + 1));
		}
		return Host.Wire (levels);
	}

	/// <summary>
	/// A new object carrying only an Image, for scripts that expect a UI image.
	/// </summary>
	public static GameObject Img (string name)
	{
		GameObject go = new GameObject (name);
		go.AddComponent<Image> ();
		return go;
	}
}

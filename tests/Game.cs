using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts every test from a clean engine, as a fresh install would.</summary>
public abstract class Game : IDisposable
{
	protected Game ()
	{
		Host.Reset ();
		Host.SceneLoaded = null;
		GoogleIAB.AnswerPaidForTests (false);
		GirlGameConfigs.no4Popups = false;
		Loading.LevelToLoad = null;
	}

	/// <summary>A script that threw during the test fails it, as an error in Unity's console would.</summary>
	public void Dispose ()
	{
		Exception[] errors = Host.Errors.ToArray ();
		Host.Reset ();
		GoogleIAB.AnswerPaidForTests (false);
		Assert.Empty (errors);
	}

	/// <summary>A scene object with the script, its other fields wired as a scene would.</summary>
	protected static T Make<T> (string name = null, params string[] unset) where T : Component
	{
		return Host.Wire (new GameObject (name ?? typeof (T).Name).AddComponent<T> (), unset);
	}

	protected static GameObject Img (string name)
	{
		GameObject go = new GameObject (name);
		go.AddComponent<Image> ();
		return go;
	}

	protected static GameObject[] Objects (string prefix, int count, bool withImage = false)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) all [i] = withImage ? Img (prefix + (i + 1)) : new GameObject (prefix + (i + 1));
		return all;
	}

	/// <summary>The sound object every scene has.</summary>
	protected static SoundController Sound ()
	{
		GameObject go = new GameObject ("SoundController");
		go.AddComponent<AudioSource> ();
		go.AddComponent<AudioSource> ();
		return Host.Wire (go.AddComponent<SoundController> ());
	}

	/// <summary>The kept ads object of the menu scene.</summary>
	protected static GirlGameConfigs Ads ()
	{
		GameObject go = new GameObject ("AdsObj");
		go.AddComponent<DontDestroyOnLoad> ();
		go.AddComponent<CallBAcksVideoInapps> ();
		GirlGameConfigs configs = go.AddComponent<GirlGameConfigs> ();
		configs.skus = new[] { "sku0", "sku1", "sku2", "sku3", "sku4", "sku5", "sku6", "sku7" };
		configs.videoRewardCoinsToAdd = 500;
		go.AddComponent<NewUI> ().MoreGamesUrl = "market://more";
		return configs;
	}

	/// <summary>The hero as a level holds him, with his reach trigger, legs, HUD pieces and stick.</summary>
	protected static PlayerController Hero ()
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
		Host.Wire (hero, "TempForStoringLiftedObj", "EnemyObjects", "KeyObject", "EnemyObj", "EnemyAnimator");
		GameObject stick = new GameObject ("Stick");
		stick.AddComponent<NewTouch> ();
		Img ("Knob").transform.parent = stick.transform;
		return hero;
	}

	protected static GameObject Tagged (string name, string tag)
	{
		GameObject go = new GameObject (name) { tag = tag };
		go.AddComponent<BoxCollider> ();
		return go;
	}

	protected static void Touch (GameObject target, GameObject other)
	{
		target.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
	}

	protected static void Load (string scene)
	{
		Application.LoadLevel (scene);
		Host.Frame ();
	}

	protected static bool Logged (string line) { return Host.Log.Contains (line); }

	protected static bool InState (Animator animator, string state) { return animator.GetCurrentAnimatorStateInfo (0).IsName (state); }
}

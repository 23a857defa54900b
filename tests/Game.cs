using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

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

	protected static GameObject[] Objects (string prefix, int count, bool withImage = false)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) all [i] = withImage ? Img (prefix + (i + 1)) : new GameObject (prefix + (i + 1));
		return all;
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

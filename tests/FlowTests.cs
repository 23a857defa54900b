/*
 * xUnit tests that drive the game's menu screens (character selection, level selection, map taps,
 * the loading bar and the story) through the stub engine. Each test sets PlayerPrefs, builds a
 * screen, and then advances it one frame with Host.Frame or by seconds with Host.Run. It presses
 * buttons through ButtonActions and then checks PlayerPrefs, Loading.LevelToLoad,
 * Application.loadedLevelName and which objects are shown. A scene check follows at least one
 * frame, because the stub changes scenes only at the end of a frame.
 */
using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class CharSelectionTests : Game
{
	/// <summary>
	/// The test sets its PlayerPrefs before calling this, so those values are already in place when
	/// the first frame runs.
	/// </summary>
	static CharSelection Screen ()
	{
		Sound ();
		Ads ();
		CharSelection select = CharacterSelect ();
		Host.Frame ();
		return select;
	}

	[Fact]
	public void PrevAndNextWrapAndShowOneModelWithItsButtons ()
	{
		PlayerPrefs.SetInt ("TotalScore", 1234);
		CharSelection select = Screen ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedChar"));
		// Counting wraps both ways: Prev from 1 gives 9 and Next from 9 gives 1. Players is
		// indexed by CurrentCount minus one, so count 9 shows Players[8] and count 1 shows
		// Players[0].
		select.ButtonActions ("Prev");
		Host.Frame ();
		Assert.Equal (9, select.CurrentCount);
		Assert.True (select.Players [8].activeSelf);
		Assert.False (select.Players [0].activeSelf);
		Assert.True (select.PlayerPricesTexts [8].gameObject.activeSelf);
		Assert.True (select.BuyBtn.activeSelf);
		Assert.False (select.SelectBtn.activeSelf);
		Assert.True (select.VideoBtnForChar9.activeSelf);
		Assert.Equal ("1234", select.TotalCoins.text);
		select.ButtonActions ("Next");
		Host.Frame ();
		Assert.Equal (1, select.CurrentCount);
		Assert.True (select.Players [0].activeSelf);
		Assert.True (select.SelectBtn.activeSelf);
	}

	[Fact]
	public void BuySpendsThePriceOrOpensTheStoreWhenShort ()
	{
		PlayerPrefs.SetInt ("TotalScore", 40000);
		CharSelection select = Screen ();
		// With 40000 coins, buying number 3 leaves 5000, so its price is 35000. Number 4 then
		// costs more than the remaining 5000, so nothing is bought and the Store loads instead.
		select.CurrentCount = 3;
		select.ButtonActions ("Buy");
		Assert.Equal (5000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Player3Buyed"));
		select.CurrentCount = 4;
		select.ButtonActions ("Buy");
		Host.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Player4Buyed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("WentToStoreValue"));
		Assert.Equal ("Store", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("Select", 0, "IntroLevel")]
	[InlineData ("Select", 1, "LevelSelectionNew")]
	[InlineData ("Customize", 1, "CharSetUp")]
	[InlineData ("MoreCoins", 1, "Store")]
	public void ButtonsSaveTheCharacterAndLoadTheirScene (string button, int introDone, string scene)
	{
		PlayerPrefs.SetInt ("IsIntroDone", introDone);
		CharSelection select = Screen ();
		// CurrentCount is set directly, and Select and Customize store it as SelectedChar;
		// MoreCoins is not checked for that.
		select.CurrentCount = 2;
		select.ButtonActions (button);
		Host.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
		if (button != "MoreCoins") Assert.Equal (2, PlayerPrefs.GetInt ("SelectedChar"));
	}

	[Fact]
	public void UnlockAllCharsAsksBillingForItsProduct ()
	{
		Screen ().ButtonActions ("UnlockAllChars");
		// Host.Log gathers every Debug.Log line, so the test only sees the billing request; the
		// character stays unbought.
		Assert.Contains ("Billing asked to buy allplayers", Host.Log);
		Assert.Equal (0, PlayerPrefs.GetInt ("Player9Buyed"));
	}
}

public class LevelSelectTests : Game
{
	static LevelSelectionNew Screen ()
	{
		Sound ();
		Ads ();
		LevelSelectionNew levels = LevelSelect ();
		// Every level starts hidden, so any level that is active after the frame was switched on
		// by the screen itself.
		foreach (GameObject level in levels.AllLevels) level.SetActive (false);
		Host.Frame ();
		return levels;
	}

	[Fact]
	public void NextStartsTheHighestUnlockedLevelThroughLoading ()
	{
		// With 3 unlocked, indexes 0 to 2 are shown, index 2 is the present level with its lock
		// hidden, and index 3 stays hidden.
		PlayerPrefs.SetInt ("UnLockedLevels", 3);
		LevelSelectionNew levels = Screen ();
		Assert.True (levels.AllLevels [2].activeSelf);
		Assert.False (levels.LockedLevels [2].activeSelf);
		Assert.False (levels.AllLevels [3].activeSelf);
		Assert.Same (levels.PresentLevelSprite, levels.AllLevels [2].GetComponent<Image> ().sprite);
		Assert.Same (levels.UnlockedSprite, levels.AllLevels [1].GetComponent<Image> ().sprite);
		Assert.Equal ("3", levels.presentLevelText.text);
		levels.ButtonActions ("NextBtn");
		Assert.Equal ("Level3", Loading.LevelToLoad);
		// The Loading scene arrives between 0.58 and 0.62 seconds after NextBtn.
		Host.Run (0.58f);
		Assert.NotEqual ("Loading", Application.loadedLevelName);
		Host.Run (0.04f);
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	/// <summary>
	/// For example, button 6 goes to Level5, 5 to AssistantLevel1, 24 to Level20 and 25 to
	/// BossLevel. Without the intro done, level 1 goes to IntroLevel, and ClickedLevel is then left
	/// unchecked.
	/// </summary>
	[Theory]
	[InlineData ("1", 0, "IntroLevel")]
	[InlineData ("1", 1, "Level1")]
	[InlineData ("5", 1, "AssistantLevel1")]
	[InlineData ("6", 1, "Level5")]
	[InlineData ("24", 1, "Level20")]
	[InlineData ("25", 1, "BossLevel")]
	public void LevelButtonsMapToTheirScenes (string button, int introDone, string scene)
	{
		PlayerPrefs.SetInt ("IsIntroDone", introDone);
		Screen ().ButtonActions (button);
		Assert.Equal (scene, Loading.LevelToLoad);
		if (introDone == 1) Assert.Equal (int.Parse (button), PlayerPrefs.GetInt ("ClickedLevel"));
	}

	[Fact]
	public void UnlockAllLevelsAsksBillingAndBackGoesToCharacters ()
	{
		LevelSelectionNew levels = Screen ();
		levels.ButtonActions ("UnlockAllLevels");
		Assert.Contains ("Billing asked to buy alllevels", Host.Log);
		levels.ButtonActions ("BackBtn");
		Host.Frame ();
		Assert.Equal ("CharSel", Application.loadedLevelName);
	}
}

public class LevelTapTests : Game
{
	/// <summary>The map screen with its camera and a level button's collider in front of it.</summary>
	static LevelSelection Map (string tapped)
	{
		Sound ();
		GameObject camera = new GameObject ("Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0, 0, -10);
		// Level2 sits at x 5, apart from the tapped collider at the origin, so ClickedLevel tells
		// which collider was taken.
		new GameObject ("Level2").AddComponent<BoxCollider> ().transform.position = new Vector3 (5, 0, 0);
		new GameObject (tapped).AddComponent<BoxCollider> ();
		LevelSelection map = new GameObject ("Map").AddComponent<LevelSelection> ();
		map.AllLevels = Objects ("Level", 25);
		map.LockedLevels = Objects ("Locked", 25);
		Host.Frame ();
		// The mouse is released only after a first frame has run.
		Host.ReleaseMouse (Vector3.zero);
		Host.Frame ();
		return map;
	}

	[Theory]
	[InlineData ("Level6", 0, "Level5")]
	[InlineData ("Level10", 0, "AssistantLevel2")]
	[InlineData ("Level1", 0, "Level1")]
	[InlineData ("Level1", 1, "Level1")]
	public void TappingALevelLoadsItsSceneThroughLoading (string tapped, int introDone, string scene)
	{
		PlayerPrefs.SetInt ("IsIntroDone", introDone);
		Map (tapped);
		// Substring(5) drops "Level", so "Level10" gives 10.
		Assert.Equal (int.Parse (tapped.Substring (5)), PlayerPrefs.GetInt ("ClickedLevel"));
		Assert.Equal (scene, Loading.LevelToLoad);
		Host.Run (0.62f);
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void BackLoadsCharacters ()
	{
		Map ("Level3").ButtonActions ("BackBtn");
		Host.Frame ();
		Assert.Equal ("CharSel", Application.loadedLevelName);
	}
}

public class LoadingTests : Game
{
	[Fact]
	public void BarFillsThenLevelOneLoadsWhenNoneIsSet ()
	{
		Loading loading = Make<Loading> ();
		// At 2.5 seconds the bar is about half full and no scene has loaded; by 5.1 seconds Level1
		// has loaded.
		Host.Run (2.5f);
		Assert.InRange (loading.LoadingImage.fillAmount, 0.4f, 0.6f);
		Assert.Equal ("", Application.loadedLevelName);
		Host.Run (2.6f);
		Assert.Equal ("Level1", Application.loadedLevelName);
	}
}

public class StoryTests : Game
{
	[Fact]
	public void SlidesAdvanceOnTimersAndSkipLoadsTheMenuThroughLoading ()
	{
		StoryManager story = new GameObject ("Story").AddComponent<StoryManager> ();
		story.BlackImage = new GameObject ("Black");
		story.BlackImage.AddComponent<Animator> ();
		Host.Wire (story);
		// After 8 seconds the fade value is 2, and by 10 seconds Image2 has replaced Image1 and
		// the value is back at 1.
		Host.Run (8);
		Assert.Equal (2, story.BlackImage.GetComponent<Animator> ().GetInteger ("BlackImgFadeValue"));
		Host.Run (2);
		Assert.False (story.Image1.activeSelf);
		Assert.True (story.Image2.activeSelf);
		Assert.Equal (1, story.BlackImage.GetComponent<Animator> ().GetInteger ("BlackImgFadeValue"));
		story.ButtonActions ("Skip");
		// Loading arrives between 1.45 and 1.55 seconds after Skip, with Menu as its target.
		Host.Run (1.45f);
		Assert.Equal ("", Application.loadedLevelName);
		Host.Run (0.1f);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal ("Menu", Loading.LevelToLoad);
	}
}

/*
 * xUnit tests for the splash, daily-bonus, achievement, settings and store screens. Each test
 * writes the PlayerPrefs keys a screen reads and then builds the screen with Make, Menu, Sound or
 * a new GameObject. It then steps frames and seconds through Host and asserts on saved keys,
 * object activity and the loaded scene name. Prefs are written before the component is made, so
 * its first frame sees them. Deadlines are checked by a pair of runs that brackets them, such as
 * 10.9 and then 0.2 seconds around the splash's eleven.
 */
using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class SplashTests : Game
{
	[Fact]
	public void SplashSeedsMissingPrefsAndLoadsMenuAfterElevenSeconds ()
	{
		PlayerPrefs.SetInt ("TotalScore", 500);
		// SoundBool is preset to 0 yet expected to read 1 afterwards, while TotalScore keeps its
		// 500, so the splash rewrites the sound flag but leaves the score alone.
		PlayerPrefs.SetInt ("SoundBool", 0);
		Make<LoadMainMenu> ();
		// At 10.9 seconds no scene has loaded and the name is still empty; 0.2 seconds later, past
		// eleven, Menu has loaded.
		Host.Run (10.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundBool"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MusicBool"));
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (PlayerPrefs.HasKey ("IsIntroDone"));
		// -1 is Unity's SleepTimeout.NeverSleep value.
		Assert.Equal (-1, Screen.sleepTimeout);
		Host.Run (0.2f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

public class DailyBonusTests : Game
{
	/// <summary>
	/// Inside this class the name Screen means this helper, not UnityEngine.Screen. Sound comes
	/// first so a sound controller exists when the menu is built, and one frame passes before the
	/// caller inspects the bonus script.
	/// </summary>
	static DailyBonusScript Screen ()
	{
		Sound ();
		DailyBonusScript daily = Menu ();
		Host.Frame ();
		return daily;
	}

	/// <summary>Stored keys as after a claim, with the streak anchored so today is the given day offset.</summary>
	static void Claimed (int daysSinceAnchor, int previousValue, int dayCount)
	{
		// On the 15th, Claimed (3, 2, 4) stores TotalDays 12, DifferentDate 1, Previousvalue 2 and
		// CurrentDayCount 4. Early in a month TotalDays can reach zero or below, such as -2 for
		// that call on the 1st.
		DateTime today = DateTime.UtcNow;
		PlayerPrefs.SetInt ("TempForMonth", 1);
		PlayerPrefs.SetInt ("MonthNumber", today.Month);
		PlayerPrefs.SetInt ("TotalDays", today.Day - daysSinceAnchor);
		PlayerPrefs.SetInt ("DifferentDate", previousValue - 1);
		PlayerPrefs.SetInt ("Previousvalue", previousValue);
		PlayerPrefs.SetInt ("CurrentDayCount", dayCount);
		PlayerPrefs.SetInt ("SelectedChar", 1);
	}

	[Fact]
	public void FirstVisitGrantsDayOneAndClaimClosesThePanel ()
	{
		DailyBonusScript daily = Screen ();
		Assert.True (UnityEngine.Advertisements.Advertisement.isInitialized);
		// A first visit pays the day-one reward of 1000 coins at once, before any claim, and keeps
		// the menu's Animator and MenuScript off behind the panel.
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (daily.DailyBonusObj.activeSelf);
		Assert.False (daily.MenuObj.GetComponent<Animator> ().enabled);
		Assert.False (daily.MenuObj.GetComponent<MenuScript> ().enabled);
		// Claiming ticks the first day's mark at once. The panel closes between 1.7 and 1.9
		// seconds later, leaving Previousvalue 1 and CallTheDailyBonus cleared.
		daily.DailyFunction ("ClaimBtn");
		Assert.True (daily.Right1.activeSelf);
		Host.Run (1.7f);
		Assert.True (daily.DailyBonusObj.activeSelf);
		Host.Run (0.2f);
		Assert.False (daily.DailyBonusObj.activeSelf);
		Assert.True (daily.MenuObj.GetComponent<MenuScript> ().enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("Previousvalue"));
		Assert.Equal (0, PlayerPrefs.GetInt ("CallTheDailyBonus"));
	}

	[Fact]
	public void SameDayAfterAClaimHidesThePanelAndPaysNothing ()
	{
		// An anchor of today with day count 1 means today's claim has already happened.
		Claimed (0, 1, 1);
		DailyBonusScript daily = Screen ();
		Assert.False (daily.DailyBonusObj.activeSelf);
		Assert.True (daily.MenuObj.GetComponent<Animator> ().enabled);
		// Nothing preset the score, so 0 proves no reward was paid.
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void RelaunchBeforeTheClaimPaysNothingAgain ()
	{
		Screen ();
		// Reloading the menu before claiming must not pay day one twice: the count stays 1 and the
		// score 1000.
		Load ("Menu");
		DailyBonusScript daily = Screen ();
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentDayCount"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.False (daily.DailyBonusObj.activeSelf);
	}

	/// <summary>Last claim on the 31st of the month before, stored as that month or, after December, as a later number.</summary>
	[Theory]
	[InlineData (-1)]
	[InlineData (11)]
	public void FirstVisitOfANewMonthShowsTheBonus (int storedMonthOffset)
	{
		Claimed (0, 12, 3);
		// The expectation depends on the run date. On the 1st the stored claim was yesterday and
		// the streak goes from 3 to 4; on any other day it restarts at 1.
		PlayerPrefs.SetInt ("TotalDays", 20);
		PlayerPrefs.SetInt ("MonthNumber", DateTime.UtcNow.Month + storedMonthOffset);
		DailyBonusScript daily = Screen ();
		Assert.True (daily.DailyBonusObj.activeSelf);
		Assert.Equal (DateTime.UtcNow.Day == 1 ? 4 : 1, PlayerPrefs.GetInt ("CurrentDayCount"));
	}

	[Fact]
	public void SkippedDayStartsTheStreakAgain ()
	{
		// An anchor three days back with Previousvalue 2 means a day was missed, so the streak
		// restarts at 1 and pays day one's 1000 coins.
		Claimed (3, 2, 4);
		Screen ();
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentDayCount"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Theory]
	[InlineData (2, "Player1SunGlass2", 0)]
	[InlineData (3, null, 5000)]
	[InlineData (4, "Player1Hats2", 0)]
	[InlineData (5, "Player1Mask2", 0)]
	[InlineData (6, "Player1SunGlass2", 10000)]
	[InlineData (8, "Player1Weapon2", 0)]
	[InlineData (5, "Player6Mask2", 0, 6)]
	public void NextDayGrantsThatDaysRewardToTheNextUnownedSlot (int day, string item, int coins, int character = 1)
	{
		// An anchor of yesterday with count day - 1 makes today the given day. Slot-1 items are
		// marked owned so each item reward lands in slot 2: day 3 pays 5000 coins and no item, day
		// 6 pays an item and 10000, and character 6 on day 5 gets Player6Mask2.
		Claimed (1, 1, day - 1);
		PlayerPrefs.SetInt ("SelectedChar", character);
		foreach (string owned in new[] { "SunGlass1", "Hats1", "Mask1", "Weapon1" }) PlayerPrefs.SetInt ("Player" + character + owned, 1);
		DailyBonusScript daily = Screen ();
		Assert.Equal (day, PlayerPrefs.GetInt ("CurrentDayCount"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("TotalScore"));
		if (item != null) Assert.Equal (1, PlayerPrefs.GetInt (item));
		// The label reads Day 7 through day seven and Day N after it, as for day 8.
		Assert.Equal (day > 7 ? "Day " + day : "Day 7", daily.DayText.text);
	}
}

public class AchievementTests : Game
{
	[Fact]
	public void SpritesFollowProgressAndTheAlertReturnsFiftySecondsAfterClose ()
	{
		// AlertCount is static and would otherwise carry over from another test.
		AchievementScript.AlertCount = 0;
		PlayerPrefs.SetInt ("UnLockedLevels", 5);
		AchievementScript page = new GameObject ("Achievements").AddComponent<AchievementScript> ();
		foreach (string ach in new[] { "Ach1", "Ach2", "Ach3", "Ach4", "Ach5", "Ach6", "Ach7", "Ach8", "Ach9", "Ach10", "Ach11" })
			typeof (AchievementScript).GetField (ach).SetValue (page, Img (ach));
		Host.Wire (page);
		Host.Frame ();
		// With 5 unlocked levels, Ach2 and Ach6 show the Achieved sprite and Ach3 keeps no sprite.
		Assert.Same (page.Achieved, page.Ach2.GetComponent<Image> ().sprite);
		Assert.Same (page.Achieved, page.Ach6.GetComponent<Image> ().sprite);
		Assert.Null (page.Ach3.GetComponent<Image> ().sprite);
		Assert.True (page.AlertIcon.activeSelf);
		page.ButtonActions ("Envelop");
		Assert.True (page.AchievementPage.activeSelf);
		Assert.False (page.AlertIcon.activeSelf);
		page.ButtonActions ("Close");
		Assert.False (page.AchievementPage.activeSelf);
		// After Close the alert stays hidden at 48.5 seconds and is back by 49.5.
		Host.Run (48.5f);
		Assert.False (page.AlertIcon.activeSelf);
		Host.Run (1);
		Assert.True (page.AlertIcon.activeSelf);
	}
}

public class SettingsTests : Game
{
	[Fact]
	public void TogglesFlipTheSavedSettingsWithAHalfSecondGuard ()
	{
		PlayerPrefs.SetInt ("MusicBool", 1);
		PlayerPrefs.SetInt ("SoundBool", 1);
		Sound ();
		SettingsScript settings = new GameObject ("Settings").AddComponent<SettingsScript> ();
		settings.MusicBtn = Img ("MusicBtn").GetComponent<Image> ();
		settings.SoundObj = new GameObject ("Music");
		settings.SoundObj.AddComponent<AudioSource> ().clip = new AudioClip { name = "Theme" };
		Host.Wire (settings);
		Host.Frame ();
		settings.SettingsButtonAction ("MusicBtn");
		Host.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicBool"));
		Assert.Null (settings.SoundObj.GetComponent<AudioSource> ().clip);
		// Turning music off clears the music clip and slides the button to x 245.7, checked to
		// three decimals.
		Assert.Equal (245.7f, settings.MusicBtn.transform.localPosition.x, 3);
		// A second press right away is ignored. After half a second a press turns music back on
		// and plays BgSound.
		settings.SettingsButtonAction ("MusicBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicBool"));
		Host.Run (0.5f);
		settings.SettingsButtonAction ("MusicBtn");
		Assert.Equal (1, PlayerPrefs.GetInt ("MusicBool"));
		Assert.Contains ("Audio plays BgSound", Host.Log);
		settings.SettingsButtonAction ("SoundBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundBool"));
		settings.SettingsButtonAction ("BackBtn");
		Host.Frame ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

public class StoreTests : Game
{
	/// <summary>
	/// WentToStoreValue 0, 1 and 2 send Back to Menu, CharSel and CharSetup.
	/// </summary>
	[Theory]
	[InlineData (0, "Menu")]
	[InlineData (1, "CharSel")]
	[InlineData (2, "CharSetup")]
	public void BackReturnsToWhereTheStoreWasOpenedFrom (int wentToStore, string scene)
	{
		Sound ();
		PlayerPrefs.SetInt ("WentToStoreValue", wentToStore);
		StoreScript store = Make<StoreScript> ();
		Host.Frame ();
		store.StoreButtonAction ("BackBtn");
		Host.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void BuyStartsThePurchaseWhichBillingAnswersUnpaid ()
	{
		Ads ();
		StoreScript store = Make<StoreScript> ();
		Host.Frame ();
		// Buy5 asks billing for the purchase, which fails: no levels are unlocked and a failure
		// toast is logged.
		store.StoreButtonAction ("Buy5");
		Assert.Contains ("Billing asked to buy everything", Host.Log);
		Assert.Equal (0, PlayerPrefs.GetInt ("UnLockedLevels"));
		Assert.Contains (Host.Log, line => line.StartsWith ("Toast: Purchase failed"));
	}
}

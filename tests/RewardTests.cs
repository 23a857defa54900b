/*
 * Checks the level-complete, level-fail, revive, level-up, rewarded-video, purchase and
 * interstitial screens by creating each script on a new object, running frames and timed spans
 * through Host, then asserting the PlayerPrefs values, UI text, active objects, log lines and
 * loaded scene that follow. Each fixture inherits Game, so it starts from a reset Host and billing
 * that answers "not paid" until a test opts in.
 */
using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class LevelCompleteTests : Game
{
	/// <summary>
	/// Seeds the clicked and unlocked level before the script exists, and runs one frame so the
	/// screen's start-up payout and unlock have already happened when the caller asserts.
	/// </summary>
	static LevelCompleteScript Screen (int clicked, int unlocked)
	{
		PlayerPrefs.SetInt ("IsIntroDone", 1);
		PlayerPrefs.SetInt ("ClickedLevel", clicked);
		PlayerPrefs.SetInt ("UnLockedLevels", unlocked);
		Sound ();
		Ads ();
		LevelCompleteScript screen = Make<LevelCompleteScript> ();
		Host.Frame ();
		return screen;
	}

	[Fact]
	public void FirstClearUnlocksTheNextLevelPaysAndPlaysTheStars ()
	{
		// Sound is switched on here so the star and final jingles reach the log checked later.
		PlayerPrefs.SetInt ("SoundBool", 1);
		LevelCompleteScript screen = Screen (3, 3);
		Assert.Equal (4, PlayerPrefs.GetInt ("UnLockedLevels"));
		Assert.Equal (7000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal ("7000", screen.LevelCash.text);
		Assert.Equal ("7000", screen.TotalCash.text);
		Assert.True (screen.LevelCompleteObj.activeSelf);
		// 1.3 seconds is long enough for the third star's particle and the final jingle to have
		// fired.
		Host.Run (1.3f);
		Assert.True (screen.particle3.activeSelf);
		Assert.Contains ("Audio plays Star3", Host.Log);
		Assert.Contains ("Audio plays FinalLC", Host.Log);
		screen.LevelCompleteButtonAction ("Next");
		Host.Frame ();
		Assert.Equal ("CharSel", Application.loadedLevelName);
	}

	/// <summary>
	/// Pay depends on whether this is the first clear (clicked equals unlocked): level 3 pays 7000,
	/// 12 pays 14000, 20 and 25 pay 21000, and a replay such as level 2 of 5 pays 1500. The unlock
	/// count rises by one except at 25, where it stays.
	/// </summary>
	[Theory]
	[InlineData (12, 12, 13, 14000)]
	[InlineData (20, 20, 21, 21000)]
	[InlineData (25, 25, 25, 21000)]
	[InlineData (2, 5, 5, 1500)]
	public void PayFollowsTheLevelBandAndUnlockingStopsAt25 (int clicked, int unlocked, int unlockedAfter, int pay)
	{
		Screen (clicked, unlocked);
		Assert.Equal (unlockedAfter, PlayerPrefs.GetInt ("UnLockedLevels"));
		Assert.Equal (pay, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void IntroClearShowsWellDoneAndMarksTheIntroDone ()
	{
		// IsIntroDone is never set here, which is what routes the screen to the well-done panel.
		Sound ();
		LevelCompleteScript screen = Make<LevelCompleteScript> ();
		Host.Frame ();
		Assert.True (screen.WellDoneObj.activeSelf);
		Assert.False (screen.LevelCompleteObj.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("IsIntroDone"));
	}

	/// <summary>
	/// DoubleCoins adds twice the clear's pay on top (7000 + 14000), while FreeCoins adds the pay
	/// plus 3000 (level 14: 14000 + 17000; replay: 1500 + 4500).
	/// </summary>
	[Theory]
	[InlineData ("DoubleCoins", 7, 7, 7000 + 14000)]
	[InlineData ("DoubleCoins", 25, 25, 21000 + 42000)]
	[InlineData ("FreeCoins", 14, 14, 14000 + 17000)]
	[InlineData ("FreeCoins", 25, 25, 21000 + 24000)]
	[InlineData ("FreeCoins", 2, 5, 1500 + 4500)]
	public void VideoButtonsPayTheFirstClearsBandOnceWatched (string button, int clicked, int unlocked, int total)
	{
		Screen (clicked, unlocked).LevelCompleteButtonAction (button);
		Assert.Equal (total, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void HomeMoreGamesAndShareLeaveTheScreen ()
	{
		LevelCompleteScript screen = Screen (2, 5);
		screen.LevelCompleteButtonAction ("MoreGames");
		Assert.Contains ("OpenURL " + NewUI.Instance.MoreGamesUrl, Host.Log);
		screen.LevelCompleteButtonAction ("Share");
		Assert.Contains ("Android com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", Host.Log);
		screen.LevelCompleteButtonAction ("Home");
		Host.Frame ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

public class LevelFailTests : Game
{
	/// <summary>
	/// The introDone flag matters for retry: with it at 0, clicked level 6 maps to the intro scene
	/// instead of a numbered level.
	/// </summary>
	static LevelFailScript Screen (int clicked, int introDone)
	{
		PlayerPrefs.SetInt ("ClickedLevel", clicked);
		PlayerPrefs.SetInt ("IsIntroDone", introDone);
		Sound ();
		Ads ();
		LevelFailScript screen = Make<LevelFailScript> ();
		Host.Frame ();
		return screen;
	}

	/// <summary>
	/// The clicked level maps to a scene name that is not its own number: 6 reloads Level5, 15
	/// reloads AssistantLevel3 and 25 the boss scene.
	/// </summary>
	[Theory]
	[InlineData (1, 1, "Level1")]
	[InlineData (6, 0, "IntroLevel")]
	[InlineData (6, 1, "Level5")]
	[InlineData (15, 1, "AssistantLevel3")]
	[InlineData (25, 1, "BossLevel")]
	public void RetryReloadsTheClickedLevelThroughLoading (int clicked, int introDone, string scene)
	{
		Screen (clicked, introDone).LevelFailButtonAction ("Retry");
		Assert.Equal (scene, Loading.LevelToLoad);
		// The scene change waits about 0.6 seconds, so the loading scene is checked only after
		// that delay.
		Host.Run (0.62f);
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void FreeCoinsPaysAFlat3000AfterTheVideo ()
	{
		PlayerPrefs.SetInt ("TotalScore", 100);
		LevelFailScript screen = Screen (4, 1);
		screen.LevelFailButtonAction ("FreeCoins");
		Assert.Equal (3100, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal ("3100", screen.TotalCash.text);
	}

	[Fact]
	public void UnlockAllLevelsAsksBillingAndHomeLoadsTheMenu ()
	{
		LevelFailScript screen = Screen (4, 1);
		screen.LevelFailButtonAction ("UnlockAllLevels");
		Assert.Contains ("Billing asked to buy alllevels", Host.Log);
		screen.LevelFailButtonAction ("MoreGames");
		Assert.Contains ("OpenURL " + NewUI.Instance.MoreGamesUrl, Host.Log);
		screen.LevelFailButtonAction ("Home");
		Host.Frame ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

public class ReviveTests : Game
{
	[Fact]
	public void WatchedVideoRevivesTheHeroAndCloseGoesToLevelFail ()
	{
		Ads ();
		Sound ();
		PlayerController hero = Hero ();
		SaveMe offer = Make<SaveMe> ();
		Host.Frame ();
		// Zero health starts the death path; after 3.2 seconds the save-me offer has replaced the
		// HUD.
		hero.HealthOfThePlayer = 0;
		Host.Run (3.2f);
		Assert.True (hero.SaveMeObj.activeSelf);
		Assert.False (hero.HudObj.activeSelf);
		offer.ButtonActions ("VideoBtn");
		// A watched video restores health to 50 and moves the animator's DeadValue to 2.
		Assert.Equal (50, hero.HealthOfThePlayer);
		Assert.True (hero.HudObj.activeSelf);
		Assert.False (hero.SaveMeObj.activeSelf);
		Assert.Equal (2, hero.m_Animator.GetInteger ("DeadValue"));
		offer.ButtonActions ("Close");
		Host.Frame ();
		Assert.Equal ("LevelFail", Application.loadedLevelName);
	}
}

public class LevelUpTests : Game
{
	[Fact]
	public void OkPaysAThousandCountsUpAndHidesThePopup ()
	{
		LevelUpScript popup = Make<LevelUpScript> ();
		// The count-up needs about 1.2 seconds before the number and the OK button are shown.
		Host.Run (1.2f);
		Assert.Equal ("1", popup.LevelUpNum.text);
		Assert.True (popup.OkBtn.activeSelf);
		popup.ButtonActions ("ok");
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelUpCount"));
		// The popup is still visible 0.38 seconds after OK and hidden by 0.42, pinning its close
		// delay between those two.
		Host.Run (0.38f);
		Assert.True (popup.LevelUpObj.activeSelf);
		Host.Run (0.04f);
		Assert.False (popup.LevelUpObj.activeSelf);
	}
}

public class RewardsAndPurchasesTests : Game
{
	[Fact]
	public void WatchedVideoPaysByRewardTypeAndAnUnwatchedOneNothing ()
	{
		GirlGameConfigs ads = Ads ();
		MediationAd button = Make<MediationAd> ();
		GameObject pop = new GameObject ("WatchVideoPop");
		pop.AddComponent<WatchVideoPop> ();
		Host.Frame ();
		// The mediation button alone pays 500; the double-coins reward then adds 1000 and closes
		// the video pop.
		button.ButtonActions ("MediationAd");
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalScore"));
		ads.showAnyRewardedVideo (GTARewardType.videoRewardCoinsDouble);
		Assert.Equal (1500, PlayerPrefs.GetInt ("TotalScore"));
		Assert.False (pop.activeSelf);
		// A callback reporting the video unwatched leaves the total at 1500 and only shows a
		// toast.
		ads.GetComponent<CallBAcksVideoInapps> ().VideoWatchedCallBacks (false);
		Assert.Equal (1500, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Contains ("Toast: Not rewarded..!", Host.Log);
	}

	[Theory]
	[InlineData (1, "TotalScore", 10000)]
	[InlineData (4, "TotalScore", 200000)]
	[InlineData (5, "Player9Buyed", 1)]
	[InlineData (6, "UnLockedLevels", 25)]
	[InlineData (7, "Player2Buyed", 1)]
	public void PaidPurchaseGrantsBySku (int sku, string key, int value)
	{
		Ads ();
		Host.Frame ();
		// The first purchase runs while billing answers "not paid", so the key must stay 0 until
		// the paid answer is switched on.
		GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [sku]);
		Assert.Equal (0, PlayerPrefs.GetInt (key));
		GoogleIAB.AnswerPaidForTests (true);
		GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [sku]);
		Assert.Equal (value, PlayerPrefs.GetInt (key));
	}

	[Fact]
	public void PromoCodePaysOnce ()
	{
		CallBAcksVideoInapps callbacks = Ads ().GetComponent<CallBAcksVideoInapps> ();
		// Only "yes" is accepted, and only once: the second "yes" hits the stored "Used" flag.
		callbacks.onPromoCodeCallBack ("no");
		Assert.Contains ("Toast: Promo Code Invalid..!", Host.Log);
		callbacks.onPromoCodeCallBack ("yes");
		Assert.Equal ("Used", PlayerPrefs.GetString ("IsPromocodeUsed"));
		callbacks.onPromoCodeCallBack ("yes");
		Assert.Contains ("Toast: Promo Code already used..!", Host.Log);
	}
}

public class InterstitialTests : Game
{
	[Fact]
	public void InterstitialsStopOnceNoAdsIsBought ()
	{
		Ads ();
		Sound ();
		Make<LevelFailScript> ();
		Host.Frame ();
		Assert.Contains ("showRotationAds_Start=lc", Host.Log);
		Assert.Contains ("showRotationAds_End = lc", Host.Log);
		GoogleIAB.AnswerPaidForTests (true);
		GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [0]);
		Assert.Equal ("true", PlayerPrefs.GetString ("NoAdsDone"));
		// Clearing the log makes the final check see only what the reloaded fail screen does after
		// the no-ads purchase.
		Host.Log.Clear ();
		Load ("LevelFail");
		Make<LevelFailScript> ();
		Host.Frame ();
		Assert.DoesNotContain ("showRotationAds_Start=lc", Host.Log);
	}
}

using UnityEngine;
using UnityEngine.Advertisements;
using Prime31;

/// <summary>
/// Ads and in-app purchases hub; sits on the kept ads object beside CallBAcksVideoInapps, which
/// gets the results: a rewarded video's outcome, a paid purchase, and the start and end of an
/// interstitial.
/// </summary>
public class GirlGameConfigs : MonoBehaviour {
	public static GirlGameConfigs mee;
	public string[] skus;
	public int videoRewardCoinsToAdd;
	public static GTARewardType currentRewardDetrails;
	public static AdsPageType currentPageType;
	public static bool no4Popups;
	public static string NoAdsDone = "NoAdsDone";
	public static string discountID;

	void Awake () {
		mee = this;
		no4Popups = PlayerPrefs.GetString (NoAdsDone) == "true";
		GoogleIABManager.purchaseSucceededEvent += PurchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailed;
	}

	void OnDestroy () {
		GoogleIABManager.purchaseSucceededEvent -= PurchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailed;
	}

	void PurchaseSucceeded (GooglePurchase purchase) {
		GetComponent<CallBAcksVideoInapps> ().InappSuccessCallBacks (purchase);
	}

	void PurchaseFailed (string error, int response) {
		jarToast ("Purchase failed: " + error);
	}

	/// <summary>
	/// Records what the reward is for, then shows a rewarded video; whether it was watched goes to
	/// VideoWatchedCallBacks.
	/// </summary>
	public void showAnyRewardedVideo (GTARewardType rewardType) {
		currentRewardDetrails = rewardType;
		Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = result =>
			GetComponent<CallBAcksVideoInapps> ().VideoWatchedCallBacks (result == ShowResult.Finished) });
	}

	/// <summary>
	/// Records the page and shows an interstitial between showRotationAds_Start and _End, unless
	/// no-ads has been bought.
	/// </summary>
	public void showRotationAds (int level, AdsPageType pageType, bool flag) {
		currentPageType = pageType;
		if (no4Popups) {
			return;
		}
		GetComponent<CallBAcksVideoInapps> ().showRotationAds_Start ();
		Advertisement.Show ("video", new ShowOptions { resultCallback = result =>
			GetComponent<CallBAcksVideoInapps> ().showRotationAds_End () });
	}

	public static void jarToast (string message) {
		Debug.Log ("Toast: " + message);
	}
}

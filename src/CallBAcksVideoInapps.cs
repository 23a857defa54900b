/*
 * Applies rewards when a rewarded video ends, an in-app purchase succeeds or a promo code result
 * arrives, mostly by updating saved PlayerPrefs values. The video and purchase handlers branch on
 * shared static state in GirlGameConfigs: currentRewardDetrails picks the video reward, and the
 * order of the skus array maps products to grants. Coin grants from videos go through
 * AddCoinsCallBack, which adds to the stored TotalScore and shows a toast. Other rewards call the
 * live PlayerController, LevelCompleteScript or LevelFailScript instances, so the matching
 * instance must exist when that reward type is set.
 */
using UnityEngine;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour {
	/// <summary>
	/// When watchedFully is false nothing is granted; otherwise the reward stored earlier in
	/// GirlGameConfigs.currentRewardDetrails is applied, so that field must be set before the video
	/// is shown.
	/// </summary>
	public void VideoWatchedCallBacks(bool watchedFully=true){
		Debug.LogError ("VideoWatchedCallBacks="+watchedFully);
		if (watchedFully == false) {
			GirlGameConfigs.jarToast ("Not rewarded..!");
		} else {
			if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoins) {
				AddCoinsCallBack (GirlGameConfigs.mee.videoRewardCoinsToAdd);
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble) {
				// Doubled reward: with videoRewardCoinsToAdd of 50, 100 coins are added and the
				// watch-video popup is closed if it is open.
				AddCoinsCallBack (GirlGameConfigs.mee.videoRewardCoinsToAdd * 2);
				if (WatchVideoPop.Instance) {
					WatchVideoPop.Instance.CloseMe ();
				}
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon) {
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions) {
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume) {
				PlayerController.Instance.SaveMe();
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.LCFreeCoins) {
				LevelCompleteScript.inst.FreeCoins ();
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.x2coins) {
				LevelCompleteScript.inst.DoubleScore ();
			} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.LFFreeCoins) {
				LevelFailScript.inst.FreeCoins ();
			}
		}
	}


	/// <summary>
	/// Products are matched by position in GirlGameConfigs.mee.skus, so reordering that array
	/// changes which grant each purchase receives; a productId that matches nothing grants nothing.
	/// </summary>
	public void InappSuccessCallBacks(GooglePurchase purchase){
		Debug.LogError ("InappSuccessCallBacks");
		#region InnAPPs

		if (purchase.productId == GirlGameConfigs.mee.skus [0]) {
			Debug.Log ("Removed Ads.done.");
			// The NoAdsDone entry keeps ad removal across sessions, while no4Popups applies it to
			// the current session.
			PlayerPrefs.SetString (GirlGameConfigs.NoAdsDone, "true");
			GirlGameConfigs.no4Popups = true;
		} else if (purchase.productId == GirlGameConfigs.mee.skus [1]) {
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 10000);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [2]) {
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 50000);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [3]) {
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 125000);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [4]) {
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 200000);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [5]) {
			Debug.Log ("Unlock your product here");
			// Marks all nine characters as bought.
			PlayerPrefs.SetInt ("Player1Buyed", 1);  
			PlayerPrefs.SetInt ("Player2Buyed", 1);  
			PlayerPrefs.SetInt ("Player3Buyed", 1);  
			PlayerPrefs.SetInt ("Player4Buyed", 1);  
			PlayerPrefs.SetInt ("Player5Buyed", 1);  
			PlayerPrefs.SetInt ("Player6Buyed", 1);  
			PlayerPrefs.SetInt ("Player7Buyed", 1);  
			PlayerPrefs.SetInt ("Player8Buyed", 1);  
			PlayerPrefs.SetInt ("Player9Buyed", 1);  
		} else if (purchase.productId == GirlGameConfigs.mee.skus [6]) {
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [7]) {
			Debug.Log ("Unlock your product here");
			// Combines the level unlock of skus[6] with the character unlock of skus[5].
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
			PlayerPrefs.SetInt ("Player1Buyed", 1);  
			PlayerPrefs.SetInt ("Player2Buyed", 1);  
			PlayerPrefs.SetInt ("Player3Buyed", 1);  
			PlayerPrefs.SetInt ("Player4Buyed", 1);  
			PlayerPrefs.SetInt ("Player5Buyed", 1);  
			PlayerPrefs.SetInt ("Player6Buyed", 1);  
			PlayerPrefs.SetInt ("Player7Buyed", 1);  
			PlayerPrefs.SetInt ("Player8Buyed", 1);  
			PlayerPrefs.SetInt ("Player9Buyed", 1); 
		}
		else if (purchase.productId == GirlGameConfigs.discountID)//////////////////DISCOUNT
		{
			Debug.Log ("Unlock Pro.done............Discount Rewards hear");
		}
		#endregion
	}



	#region ADDCOINSCALLBACKS
	public void showRotationAds_Start(){
		Debug.Log ("showRotationAds_Start="+GirlGameConfigs.currentPageType);
	}
	public void showRotationAds_End(){
		Debug.Log ("showRotationAds_End = "+GirlGameConfigs.currentPageType);
	}

	/// <summary>
	/// VideoWatch AddCoins CallBack
	/// </summary>
	/// <param name="addedcoins">Addedcoins.</param>
	public void AddCoinsCallBack(int addedcoins){
		GirlGameConfigs.jarToast ("Coins added... "+addedcoins);
		// Reads and rewrites the saved total; with 200 stored and 50 added, 250 is saved.
		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + addedcoins);
	}
	/// <summary>
	/// EventProxy Callback For PromoCode.
	/// </summary>
	/// <param name="dataa">Dataa.</param>
	public void onPromoCodeCallBack(string dataa)
	{
		// Only the exact string "yes" counts as success; any other value, including the unlock
		// code checked below, first shows the invalid toast.
		if (dataa == "yes") {
			// The promo reward can be claimed only once, tracked by a non-empty IsPromocodeUsed
			// entry.
			if (string.IsNullOrEmpty (PlayerPrefs.GetString ("IsPromocodeUsed", string.Empty))) {
				PlayerPrefs.SetString ("IsPromocodeUsed", "Used");
				GirlGameConfigs.jarToast ("Successfully Promo Code activated..!");
				AddCoinsCallBack (0);// just call to update in menu box
			} else {
				GirlGameConfigs.jarToast ("Promo Code already used..!");
			}
		} else {
			GirlGameConfigs.jarToast ("Promo Code Invalid..!");
		}
		if (dataa == "bribevia393")
		{
			#region UNLOCKALLLEVELSCHEAT
			// Stored under UnlockedL, a different key from the UnLockedLevels key set by
			// purchases.
			PlayerPrefs.SetInt ("UnlockedL", 550);
			GirlGameConfigs.jarToast ("All Level Unlocked...Go to menu and come back..");
			#endregion
		}
	}
	#endregion
}

/*
 * Shows the level-fail screen and handles its buttons. Start slides the buttons in, shows the
 * saved TotalScore and asks GirlGameConfigs.mee for a rotation ad. LevelFailButtonAction maps each
 * button string to a scene change, a purchase request or a rewarded video. For Retry, it first
 * sets the static Loading.LevelToLoad and then schedules CallNextPage, which opens the Loading
 * scene 0.6 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.Advertisements;
using Prime31;

public class LevelFailScript : MonoBehaviour
{
	public static LevelFailScript inst;
	public Text TotalCash;
	public Text LevelCash;
	public GameObject NextBtn;
	public GameObject HomeBtn;
	public GameObject MoreGamesBtn;
	
	
	void Start()
	{
		inst = this;
        PlayerPrefs.SetInt("CanShowPause", 1);
		// MoveFrom starts each button 1000 units lower and animates it back to its placed
		// position. Next arrives after 1.5 seconds, and the other two after 1.8.
		iTween.MoveFrom(NextBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.5f));
		iTween.MoveFrom(HomeBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.8f));
		iTween.MoveFrom(MoreGamesBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.8f));
		TotalCash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Invoke("ShowAd", 1.15f);
		// The null check skips the ad request when no GirlGameConfigs.mee instance exists. The
		// current UnLockedLevels count is passed through unchanged.
		if(GirlGameConfigs.mee) GirlGameConfigs.mee.showRotationAds(PlayerPrefs.GetInt("UnLockedLevels"), AdsPageType.lc, false);
	}
	
	void ShowAd()
	{
	}
	
	void Update()
	{
		
	}
	
	/// <summary>
	/// Loading.LevelToLoad must already hold the target scene name before this runs. Every Retry
	/// branch sets it before the 0.6 second Invoke.
	/// </summary>
	void CallNextPage()
	{
		Application.LoadLevel("Loading");
	}
	
	public void Unlockalllevels()
	{
        // Passes the sku at index 6 to GoogleIAB.purchaseProduct. The UnlockAllLevels button sends
        // the same request.
        GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[6]);
	}

	public void Unlockevrythng()
	{
		GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[7]);
	}
	
	public void FreeCoins()
	{
		// The reward is a flat 3000, added to the stored TotalScore and shown at once. For
		// example, 12000 becomes 15000.
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
		TotalCash.text = PlayerPrefs.GetInt("TotalScore").ToString();
	}
	
	public void LevelFailButtonAction(string ButtonClick)
	{
		// Retry picks its scene from IsIntroDone and ClickedLevel. If IsIntroDone is 0, the intro
		// level is replayed. If it is above 0, ClickedLevel picks the scene, and a value that
		// matches no branch, such as 0 or 26, schedules nothing. A negative IsIntroDone matches
		// neither test, so Retry does nothing.
		if (ButtonClick == "Retry")
		{
			if (PlayerPrefs.GetInt("IsIntroDone") == 0)
			{
				Loading.LevelToLoad = "IntroLevel";
				Invoke("CallNextPage", 0.6f);
			}
			if (PlayerPrefs.GetInt("IsIntroDone") > 0)
			{
				// Levels 5, 10, 15 and 20 are assistant levels, and 25 is the boss level. Any
				// other ClickedLevel c from 1 to 24 loads "Level" + (c - c/5) in integer division.
				// For example, 7 gives Level6, 13 gives Level11 and 24 gives Level20.
				if (PlayerPrefs.GetInt("ClickedLevel") == 5)
				{
					Debug.Log("AsstLevel1");
					Loading.LevelToLoad = "AssistantLevel1";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 10)
				{
					Debug.Log("AsstLevel2");
					Loading.LevelToLoad = "AssistantLevel2";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 15)
				{
					Debug.Log("AsstLevel3");
					Loading.LevelToLoad = "AssistantLevel3";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 20)
				{
					Debug.Log("AsstLevel4");
					Loading.LevelToLoad = "AssistantLevel4";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 25)
				{
					Debug.Log("Boss");
					Loading.LevelToLoad = "BossLevel";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 1)
				{
					Debug.Log("First");
					// Level 1 retries Level1 through Loading, like every other level.
					if(PlayerPrefs.GetInt("IsIntroDone") == 1)
					{
						Loading.LevelToLoad = "Level" + PlayerPrefs.GetInt("ClickedLevel");
						Invoke("CallNextPage", 0.6f);
					}else
					{
						Loading.LevelToLoad = "Level" + PlayerPrefs.GetInt("ClickedLevel");
						Invoke("CallNextPage", 0.6f);
					}

				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 6)
				{
					Loading.LevelToLoad = "Level5";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 11)
				{
					Loading.LevelToLoad = "Level9";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 16)
				{
					Loading.LevelToLoad = "Level13";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 21)
				{
					Loading.LevelToLoad = "Level17";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 2)
				{
					Loading.LevelToLoad = "Level2";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 3)
				{
					Loading.LevelToLoad = "Level3";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 4)
				{
					Loading.LevelToLoad = "Level4";
					Invoke("CallNextPage", 0.6f);
				}
				else if (PlayerPrefs.GetInt("ClickedLevel") == 7)
				{
					Loading.LevelToLoad = "Level6";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 8)
				{
					Loading.LevelToLoad = "Level7";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 9)
				{
					Loading.LevelToLoad = "Level8";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 12)
				{
					Loading.LevelToLoad = "Level10";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 13)
				{
					Loading.LevelToLoad = "Level11";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 14)
				{
					Loading.LevelToLoad = "Level12";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 17)
				{
					Loading.LevelToLoad = "Level14";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 18)
				{
					Loading.LevelToLoad = "Level15";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 19)
				{
					Loading.LevelToLoad = "Level16";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 22)
				{
					Loading.LevelToLoad = "Level18";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 23)
				{
					Loading.LevelToLoad = "Level19";
					Invoke("CallNextPage", 0.6f);
				}
                else if (PlayerPrefs.GetInt("ClickedLevel") == 24)
				{
					Loading.LevelToLoad = "Level20";
					Invoke("CallNextPage", 0.6f);
				}


			}
		}
		
		if (ButtonClick == "Home")
		{
			Debug.Log("Home");
			Application.LoadLevel("Menu");
		}
		
		if (ButtonClick == "MoreGames")
		{
			 // The null check on NewUI.Instance lets MoreGames do nothing when no instance exists,
			 // instead of throwing.
			 if(NewUI.Instance) NewUI.Instance.MoreGames();
			Debug.Log("MoreGames");
		}
		
		if (ButtonClick == "UnlockAllLevels")
		{
			Debug.Log("UnlockallLEvels");
            GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[6]);
		}

		if (ButtonClick == "FeaturedGame")
		{
			Debug.Log("Featured");
		}

		// This button only starts a rewarded video of type LFFreeCoins. It does not call FreeCoins
		// on this script.
		if (ButtonClick == "FreeCoins")
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.LFFreeCoins);	
		}
	}
}

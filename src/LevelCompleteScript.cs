using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Xml.Serialization;
using UnityEngine.Advertisements;
using Prime31;

public class LevelCompleteScript : MonoBehaviour
{
	public static LevelCompleteScript inst;
	public Text TotalCash;
	public Text LevelCash;
	public Text EnemiesText;
	public Text PropertyDamageText;
	public Text SwagText;

	public GameObject LevelComBg;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	public GameObject NextBtn;
	public GameObject HomeBtn;
	public GameObject MoreGamesBtn;
	public GameObject ShareBtn;
	public GameObject particle1;
	public GameObject particle2;
	public GameObject particle3;
	public GameObject WellDoneObj;
	public GameObject LevelCompleteObj;

	public int RandomNum;
	public GameObject LevelUpObj;
	bool FirstClear;
	
	static string subject = "Super Hero Games";
	static string body = "https://play.google.com/store/apps/details?id=com.example.herogame";
	
	void Start()
	{
		inst = this;
		if(GirlGameConfigs.mee) GirlGameConfigs.mee.showRotationAds(PlayerPrefs.GetInt("UnLockedLevels"), AdsPageType.lc, false);
		RandomNum = UnityEngine.Random.Range(0, 3);
		Debug.Log(RandomNum);

		PlayerPrefs.SetInt("CanShowPause", 1);

		StartCoroutine("PlayAnim");


		if (PlayerPrefs.GetInt("IsIntroDone") > 0)
		{
			WellDoneObj.gameObject.SetActive(false);
			LevelCompleteObj.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("IsIntroDone") == 0)
		{
			PlayerPrefs.SetInt("IsIntroDone", 1);
			LevelCompleteObj.gameObject.SetActive(false);
			WellDoneObj.gameObject.SetActive(true);
		}
		Debug.Log(PlayerPrefs.GetInt("IsIntroDone"));
		Invoke("CallStar1", 0.2f);
		Invoke("CallStar2", 0.5f);
		Invoke("CallStar3", 0.8f);
		Invoke("CallFinalLC", 1.22f);
		if (PlayerPrefs.GetInt("UnLockedLevels") >= 25)
		{
			PlayerPrefs.SetInt("UnLockedLevels", 25);
		}
		FirstClear = PlayerPrefs.GetInt("ClickedLevel") == PlayerPrefs.GetInt("UnLockedLevels");
		if (FirstClear)
		{
			PlayerPrefs.SetInt("UnLockedLevels", PlayerPrefs.GetInt("UnLockedLevels") + 1);
			if (PlayerPrefs.GetInt("UnLockedLevels") >= 25)
			{
				PlayerPrefs.SetInt("UnLockedLevels", 25);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") <= 10)
			{
				Debug.Log("First");
				if (RandomNum == 0)
				{
					EnemiesText.text = 2000.ToString();
					PropertyDamageText.text = 3000.ToString();
					SwagText.text = 2000.ToString();
				}
				if (RandomNum == 1)
				{
					EnemiesText.text = 1500.ToString();
					PropertyDamageText.text = 2500.ToString();
					SwagText.text = 3000.ToString();
				}
				if (RandomNum == 2)
				{
					EnemiesText.text = 4000.ToString();
					PropertyDamageText.text = 1000.ToString();
					SwagText.text = 2000.ToString();
				}
				if (RandomNum == 3)
				{
					EnemiesText.text = 2000.ToString();
					PropertyDamageText.text = 3000.ToString();
					SwagText.text = 2000.ToString();
				}
				LevelCash.text = 7000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 7000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") > 10 && PlayerPrefs.GetInt("UnLockedLevels") < 20)
			{
				Debug.Log("second");
				if (RandomNum == 0)
				{
					EnemiesText.text = 5000.ToString();
					PropertyDamageText.text = 4000.ToString();
					SwagText.text = 5000.ToString();
				}
				if (RandomNum == 1)
				{
					EnemiesText.text = 4000.ToString();
					PropertyDamageText.text = 4000.ToString();
					SwagText.text = 6000.ToString();
				}
				if (RandomNum == 2)
				{
					EnemiesText.text = 3000.ToString();
					PropertyDamageText.text = 5000.ToString();
					SwagText.text = 6000.ToString();
				}
				if (RandomNum == 3)
				{
					EnemiesText.text = 3000.ToString();
					PropertyDamageText.text = 5000.ToString();
					SwagText.text = 6000.ToString();
				}
				LevelCash.text = 14000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 14000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") >= 20)
			{
				Debug.Log("Third");
				if (RandomNum == 0)
				{
					EnemiesText.text = 10000.ToString();
					PropertyDamageText.text = 5000.ToString();
					SwagText.text = 6000.ToString();
				}
				if (RandomNum == 1)
				{
					EnemiesText.text = 8000.ToString();
					PropertyDamageText.text = 7000.ToString();
					SwagText.text = 6000.ToString();
				}
				if (RandomNum == 2)
				{
					EnemiesText.text = 7000.ToString();
					PropertyDamageText.text = 7000.ToString();
					SwagText.text = 7000.ToString();
				}
				if (RandomNum == 3)
				{
					EnemiesText.text = 7000.ToString();
					PropertyDamageText.text = 7000.ToString();
					SwagText.text = 7000.ToString();
				}
				LevelCash.text = 21000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 21000);
			}
		}
		else
		{
			EnemiesText.text = 400.ToString();
			PropertyDamageText.text = 600.ToString();
			SwagText.text = 500.ToString();
			LevelCash.text = 1500.ToString();

			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
		}
		NextBtn.gameObject.SetActive(true);
		iTween.MoveFrom(NextBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.5f));
		iTween.MoveFrom(HomeBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.8f));
		iTween.MoveFrom(MoreGamesBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.8f));
		iTween.MoveFrom(ShareBtn.gameObject, iTween.Hash("y", -1000f, "time", 1.8f));
		TotalCash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Invoke("CheckAch", 1f);
		Invoke("ShowAd", 1.2f);
	}


	public void Unlockeverything()
	{
		GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[7]);
	}


	public void DoubleScore()
	{
		if (FirstClear)
		{
			if (PlayerPrefs.GetInt("UnLockedLevels") <= 10)
			{
				
				Debug.Log("First");
				LevelCash.text = 14000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 14000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") > 10 && PlayerPrefs.GetInt("UnLockedLevels") < 20)
			{
				LevelCash.text = 18000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 18000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") >= 20)
			{
				LevelCash.text = 42000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 42000);
			}
		}
		else
		{
			LevelCash.text = 4500.ToString();
			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 4500);
		}

	}

	public void FreeCoins()
	{
		if (FirstClear)
		{
			if (PlayerPrefs.GetInt("UnLockedLevels") <= 10)
			{
				Debug.Log("First");
				LevelCash.text = 10000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 10000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") > 10 && PlayerPrefs.GetInt("UnLockedLevels") < 20)
			{
				LevelCash.text = 17000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 17000);
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") >= 20)
			{
				LevelCash.text = 24000.ToString();
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 24000);
			}
		}
		else
		{
			LevelCash.text = 4500.ToString();
			PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 4500);
		}
	}



	void CallStar1()
	{
		SoundController.Static.PlayStar1();
	}
	void CallStar2()
	{
		SoundController.Static.PlayStar2();
	}
	void CallStar3()
	{
		SoundController.Static.PlayStar3();
	}
	void CallFinalLC()
	{
		SoundController.Static.PlayFinalLc();
	}

	void CheckAch()
	{
	}

	void ShowAd()
	{
	}

	void ShowLevelUp()
	{
	}

	void Update()
	{
	}

	IEnumerator PlayAnim()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleFrom(Star1.gameObject, iTween.Hash("x", 3f, "y", 3f, "time", 0.3));
		particle1.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleFrom(Star2.gameObject, iTween.Hash("x", 3f, "y", 3f, "time", 0.3));
		particle2.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleFrom(Star3.gameObject, iTween.Hash("x", 3f, "y", 3f, "time", 0.3));
		particle3.gameObject.SetActive(true);
	}

	public void LevelCompleteButtonAction(string ButtonClick)
	{
		if (ButtonClick == "Next")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Next");
			if (PlayerPrefs.GetInt("UnLockedLevels") != 6)
			{
				Application.LoadLevel("CharSel");
			}
			if (PlayerPrefs.GetInt("UnLockedLevels") == 6)
			{
				Application.LoadLevel("CharSel");
			}
			else if (PlayerPrefs.GetInt("UnLockedLevels") == 16)
			{
				Application.LoadLevel("CharSel");
			}
		}
		
		if (ButtonClick == "Home")
		{
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("Menu");
			Debug.Log("Home");
		}
		
		if (ButtonClick == "MoreGames")
		{
			SoundController.Static.PlayClickSound();
			 if(NewUI.Instance) NewUI.Instance.MoreGames();
			Debug.Log("MoreGames");
		}
		if(ButtonClick == "Share")
		{
			Debug.Log("FbShare");
		}
		if (ButtonClick == "FeaturedGame")
		{
			Debug.Log("Featured");
		}
		if (ButtonClick == "DoubleCoins")
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.x2coins);	
		}
		
		if (ButtonClick == "FreeCoins")
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.LCFreeCoins);	
		}

		if(ButtonClick == "Share")
		{
#if !UNITY_WP8
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
#endif
		}

		if(ButtonClick == "FShare")
		{
#if !UNITY_WP8
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("setPackage", "com.facebook.katana");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
#endif
		}
	}
}

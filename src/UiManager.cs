/*
 * Turns HUD button presses into PlayerController calls and PlayerPrefs flags, and each frame
 * redraws the HUD from those flags and from the player's health. The lift and throw icons follow
 * the LiftedTheObject and CanLift keys, with a one-second delay before the throw icon appears.
 * Punch presses switch to the super power once PunchValue reaches 100. PlayerObj is looked up by
 * the name "Player" at start, and again each frame while it is missing.
 */
using UnityEngine;
using UnityEngine.UI;
public class UiManager : MonoBehaviour 
{
	
	public GameObject PlayerObj;
	
	public GameObject LiftObjImg;
	public GameObject ThrowObjImg;
	public GameObject SuperPowerImg;
	public GameObject SuperPowerBgImg;
	public GameObject HealthOfPlayer;
	public GameObject StaMinaOFThePlayer;
	public GameObject PauseObj;
	
	public bool TempBoolForpause;
	public bool TempBoolForLift;
	public GameObject TaskObj;
	// Use this for initialization

	void Start () 
	{
		//This is to get reference
		PlayerObj = GameObject.Find("Player");
		PlayerPrefs.SetInt("IsJump",0);
		TempBoolForpause = true;
		TempBoolForLift =  true;
		if( !PlayerPrefs.HasKey("LiftAch") )
		{
			PlayerPrefs.SetInt("LiftAch",0);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		// Both bars scale their value by 0.01 into fillAmount; for example, PunchValue 45 fills
		// 0.45 and health 80 fills 0.8.
		SuperPowerImg.gameObject.GetComponent<Image>().fillAmount =  PlayerPrefs.GetInt("PunchValue")*0.01f;
		if( PlayerObj ) HealthOfPlayer.gameObject.GetComponent<Image>().fillAmount = PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer*0.01f;
		
		if( PlayerPrefs.GetInt("CanLift") == 1)
		{
			LiftObjImg.gameObject.SetActive(true);
		}
		
		// TempBoolForLift lets the hide-and-schedule step run once per lift. It is rearmed when
		// LiftedTheObject returns to 0, or by MakeTempTrue one second after a throw.
		if( PlayerPrefs.GetInt("LiftedTheObject") == 1 )
		{
			if(TempBoolForLift)
			{
				LiftObjImg.gameObject.SetActive(false);
				Invoke("MakeThrowTrue",1);
				TempBoolForLift = false;
			}
		}
		
		if( PlayerPrefs.GetInt("LiftedTheObject") == 0 )
		{
			ThrowObjImg.gameObject.SetActive(false);
			TempBoolForLift = true;
		}
		
		if( PlayerPrefs.GetInt("CanLift") == 0)
		{
			LiftObjImg.gameObject.SetActive(false);
		}
		
		// This runs after the CanLift check above, so while an object is held the lift icon ends
		// the frame hidden even when CanLift is 1.
		if( PlayerPrefs.GetInt("LiftedTheObject") == 1 || PlayerPrefs.GetInt("CanLift") == 0)
		{
			LiftObjImg.gameObject.SetActive(false);
		}
		
		if( !PlayerObj )
		{
			PlayerObj = GameObject.Find("Player");
		}	
	}
	
	void MakePauseBoolTrue()
	{
		TempBoolForpause = true;
		Time.timeScale = 0;
	}
	 
	void MakePauseBoolTrue1()
	{
		TempBoolForpause = true;
	}
	
	void MakeThrowTrue()
	{
		ThrowObjImg.gameObject.SetActive(true);
	}
	
	void MakeTempTrue()
	{
		PlayerPrefs.SetInt("TempForLiftingObj",0);
		TempBoolForLift =  true;
	}
	
	void CheckAch()
	{
	}
	
	/// <summary>
	/// Button names are matched exactly. PlayerObj must already be found before the lift, throw,
	/// punch and kick branches run, because they call its PlayerController directly.
	/// </summary>
	public void ButtonActions(string Button)
	{
		if(Button == "LiftUp" )
		{
			if( PlayerPrefs.GetInt("ShowingLiftIcon") == 2)
			{
				PlayerPrefs.SetInt("ShowingLiftIcon",3);
				PlayerPrefs.SetInt("LiftAch",1);
				Invoke("CheckAch",1);
			}
			
			if( PlayerPrefs.GetInt("LiftAch") == 0)
			{
				PlayerPrefs.SetInt("LiftAch",1);
			}
		
			PlayerObj.gameObject.GetComponent<PlayerController>().LiftUpFunction();
		}
		
		if(Button == "Throw" )
		{
			if( PlayerPrefs.GetInt("ShowingLiftIcon") == 4)
			{
				PlayerPrefs.SetInt("ShowingLiftIcon",5);
			}
			
			ThrowObjImg.gameObject.SetActive(false);
			Invoke("MakeTempTrue",1);
			PlayerObj.gameObject.GetComponent<PlayerController>().ThrowFunction();
			// Each throw costs 5 health; for example, 100 becomes 95 and the bar shows 0.95 on the
			// next frame.
			PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer = PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer -5;
		}
		
		if(Button == "Punch" )
		{
			// Punch, kick and jump do nothing while LiftedTheObject is 1.
			if( PlayerPrefs.GetInt("LiftedTheObject") == 0 )
			{
				// Moving the flag from 2 to 3 makes TaskManager hide the fight help.
				if( PlayerPrefs.GetInt("CanShowPunchHelp") == 2 )
				{
					PlayerPrefs.SetInt("CanShowPunchHelp",3);
				}
				
				if( PlayerPrefs.GetInt("PunchValue") < 100 )
				{
					PlayerObj.gameObject.GetComponent<PlayerController>().PunchFunction();	
				}
				
				if( PlayerPrefs.GetInt("PunchValue") >= 100 )
				{
					PlayerObj.gameObject.GetComponent<PlayerController>().SuperPowerFunction();
				}
			}
		}
		
		if(Button == "Kick" )
		{	
			if( PlayerPrefs.GetInt("LiftedTheObject") == 0 )
			{
				if( PlayerPrefs.GetInt("CanShowPunchHelp") == 2 )
				{
					PlayerPrefs.SetInt("CanShowPunchHelp",3);
				}
				PlayerObj.gameObject.GetComponent<PlayerController>().KickFunction();
			}
		}
		
		if(Button == "Jump" )
		{	
			if( PlayerPrefs.GetInt("LiftedTheObject") == 0 )
			{
				SoundController.Static.PlayJumpSound();
				if( PlayerPrefs.GetInt("JumpHelp") == 1)
				{
					PlayerPrefs.SetInt("JumpHelp",2);
				}
				// This class raises IsJump here and clears it only in Start.
				PlayerPrefs.SetInt("IsJump",1);
			}
		}
		
		if(Button == "PauseClose" )
		{
			PauseObj.gameObject.SetActive(false);
			Time.timeScale = 1;
		}
		
		if(Button == "PauseHome" )
		{
			Time.timeScale =1;
			Application.LoadLevel("Menu");
		}
		
		if(Button == "PauseRetry" )
		{
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		if(Button == "PauseMoreGames" )
		{
			if( NewUI.Instance )
			NewUI.Instance.MoreGames();
		}
		
		if(Button == "ShowTask")
		{
			// Relies on TaskManager.Instance having been set, and freezes time while the task
			// panel is open.
			TaskManager.Instance.MakeMapFalse();
			TaskObj.gameObject.SetActive(true);
			Time.timeScale = 0;
		}
	}
}

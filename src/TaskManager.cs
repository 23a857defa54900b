/*
 * Drives the tutorial and task popups of the levels. It freezes play with Time.timeScale 0 while a
 * popup is up and resumes play when the popup's close button sends its string to ButtonActions.
 * PlayerPrefs integers act as flags shared with other scripts: CanShowPause is set to 0 when a
 * popup opens and back to 1 by MakePauseTrue 0.2 s after it closes. Keys such as CanShowPunchHelp
 * and TempForKeyPopup step through numbered states that Update polls each frame in Level1.
 * Follow-up popups are chained with Invoke, which counts scaled time, so a delay stops counting
 * while another popup has time frozen.
 */
using UnityEngine;

public class TaskManager : MonoBehaviour
{
	
	public GameObject TaskObj;
	public GameObject HealthObj;
	public GameObject KeyObj;
	public GameObject SuperPowerObj;
	
	public GameObject LiftImg;
	public GameObject ThrowImg;
	public GameObject kickBtn;
	public GameObject PunchBtn;
	public GameObject HealthImg;
	public GameObject JumpImg;
	public GameObject MoveImg;
	
	public GameObject BlackImg;
	
	public GameObject MapObj;
    public GameObject Level5Task;
	public GameObject Level5cam;
	
	public bool ShowTask;
	
	public GameObject TaskObj1;
	public GameObject TaskObj2;
	public GameObject TaskObjFirst;
	public GameObject MapHelp;
	public GameObject KeyHelp1;
	public GameObject KeyHelp2;
	public GameObject CollectableMap;
	public GameObject FinalCollectableKeyObject;
	/// <summary>
	/// One-shot latch: the key help is scheduled on the first frame the final key object is active,
	/// and never again while this component lives.
	/// </summary>
	public bool TempBool;
	
	public GameObject FightHelp;
	public GameObject Homehelp;
	
	
	public GameObject TaskBtnPopup;
	/// <summary>
	/// Keeps the Level2 task-button help to a single showing per TaskManager lifetime.
	/// </summary>
	public bool TempBoolForTaskBtn;

	/// <summary>
	/// Assigned in Start, so other scripts such as UiManager can reach it only after this component
	/// has started.
	/// </summary>
	public static TaskManager Instance;
	public GameObject StartingHelpObj;
	
    // Use this for initialization
    void Start () 
	{
		Instance = this;
		TempBoolForTaskBtn = true;
		
		// Restarts the punch-help sequence at 0 each time this component starts. The flag moves
		// from 1 to 2 in Update here, and from 2 to 3 in UiManager on the first punch or kick.
		PlayerPrefs.SetInt("CanShowPunchHelp",0);
		TempBool = true;
		if( TaskObjFirst )
		{
			// iTween.MoveFrom slides the panel in from y 600 to its placed position over 0.2 s.
			iTween.MoveFrom(TaskObjFirst.gameObject,iTween.Hash("y",600f,"time",0.2,"easetype",iTween.EaseType.easeInCubic));
		}
		
		// With ShowTask set, the HUD controls are hidden and the task panel is shown over the
		// black backdrop at start; TaskClose later restores them.
		if( ShowTask)
		{

			MakeAllInvisible();
			BlackImg.gameObject.SetActive(true);
			TaskObj.gameObject.SetActive(true);
			PlayerPrefs.SetInt("CanShowPause",0);
		}
	}
	
	void StartingHelp()
	{
		MapObj.gameObject.SetActive(false);
		PlayerPrefs.SetInt("CanShowPause",0);
		StartingHelpObj.gameObject.SetActive(true);
		Time.timeScale = 0;
	}
	
	void ShowMapHelp()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		MapHelp.gameObject.SetActive(true);
		Time.timeScale = 0;
	}
	
	void ShowkeyHelp()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		KeyHelp1.gameObject.SetActive(true);
		Time.timeScale = 0;
	}
	
	void ShowkeyHelp2()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		KeyHelp2.gameObject.SetActive(true);
		Time.timeScale = 0;
	}
	
	void MakePauseTrue()
	{
		PlayerPrefs.SetInt("CanShowPause",1);
	}
	
	public void MakeMapFalse()
	{
		MapObj.gameObject.SetActive(false);
	}
	
	public void MakeMapTrue()
	{
		MapObj.gameObject.SetActive(true);
	}

    void Update()
    {
		if( Application.loadedLevelName == "Level1" )
		{
			if( FinalCollectableKeyObject )
			{
				if( FinalCollectableKeyObject.gameObject.activeInHierarchy && TempBool )
				{
					Invoke("ShowkeyHelp",2);
					TempBool = false;
				}
			}
			
			// State 1 is set outside this class. Moving to 2 at once keeps the 0.5 s Invoke from
			// being queued again on the following frames.
			if( PlayerPrefs.GetInt("CanShowPunchHelp") == 1)
			{
				Invoke("ShowPunch",0.5f);
				PlayerPrefs.SetInt("CanShowPunchHelp",2);
			}
			
			// Once UiManager moves the flag to 3, the fight help is hidden every frame. This also
			// covers the case where ShowPunch fires after the flag has changed.
			if( PlayerPrefs.GetInt("CanShowPunchHelp") == 3)
			{
				FightHelp.gameObject.SetActive(false);
			}
			
			// TempForKeyPopup stays 1 from KeyClose until HomeClose sets it to 2, so this pause
			// and popup are reapplied every frame until the player closes the home help.
			if( PlayerPrefs.GetInt("TempForKeyPopup") == 1 )
			{
				if( Homehelp )
				{
					PlayerPrefs.SetInt("CanShowPause",0);
					Time.timeScale = 0;
					Homehelp.gameObject.SetActive(true);
				}
			}	
		}
    }
		
	void ShowPunch()
	{
		FightHelp.gameObject.SetActive(true);
	}
	
	void MakeAllInvisible()
	{
		LiftImg.gameObject.SetActive(false);
		ThrowImg.gameObject.SetActive(false);
		kickBtn.gameObject.SetActive(false);
		PunchBtn.gameObject.SetActive(false);
		HealthImg.gameObject.SetActive(false);
		JumpImg.gameObject.SetActive(false);
		MoveImg.gameObject.SetActive(false);
		BlackImg.gameObject.SetActive(false);
		MapObj.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// MakeAllVisible also turns BlackImg on, so each caller that wants the backdrop gone hides it
	/// again on the next line.
	/// </summary>
	void MakeAllVisible()
	{
		LiftImg.gameObject.SetActive(true);
		ThrowImg.gameObject.SetActive(true);
		kickBtn.gameObject.SetActive(true);
		PunchBtn.gameObject.SetActive(true);
		HealthImg.gameObject.SetActive(true);
		JumpImg.gameObject.SetActive(true);
		MoveImg.gameObject.SetActive(true);
		BlackImg.gameObject.SetActive(true);
		MapObj.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Each branch is matched against exact, case-sensitive names such as "keyHelp1" and
	/// "KeyHelp2"; a string matching none of them does nothing. Branches that restore
	/// Time.timeScale to 1 let their 0.2 s MakePauseTrue Invoke run, because Invoke counts scaled
	/// time.
	/// </summary>
	public void ButtonActions(string ClickedButton )
	{
		if(ClickedButton == "MapClose" )
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale = 1;
			MapHelp.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if(ClickedButton == "keyHelp1" )
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale = 1;
			KeyHelp1.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if(ClickedButton == "KeyHelp2" )
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale = 1;
			KeyHelp2.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if( ClickedButton == "FightClose")
		{
			SoundController.Static.PlayClickSound();
			FightHelp.gameObject.SetActive(false);
		}
		
		if( ClickedButton == "HomeClose")
		{
			SoundController.Static.PlayClickSound();
			PlayerPrefs.SetInt("TempForKeyPopup",2);
			Homehelp.gameObject.SetActive(false);
			Time.timeScale = 1;
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton == "TaskClose" )
		{
			// The ad flags change at most once per saved preferences. The change happens only
			// while TempAd2 is 0 and TempForIngameAd is above 0; after that TempAd2 is 1 and this
			// block is skipped.
			if( PlayerPrefs.GetInt("TempAd2") == 0 )
			{
				if(PlayerPrefs.GetInt("TempForIngameAd") > 0 )
				{
					PlayerPrefs.SetInt("TempAd2",1);
					PlayerPrefs.SetInt("TempForIngameAd",2);
				}
			}
		
			SoundController.Static.PlayClickSound();
			Time.timeScale = 1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			TaskObj.gameObject.SetActive(false);
			Debug.Log("Close");
			
			
			// Closing the task panel in Level1 leads on to the starting help 0.8 s later, which
			// hides the map and freezes time again.
			if( Application.loadedLevelName == "Level1" )
			{
				Invoke("StartingHelp",0.8f);
			}
			
			if( Application.loadedLevelName == "Level2" )
			{
				if( TempBoolForTaskBtn )
				{
					Invoke("ShowTaskBtnHelp",2.5f);
					TempBoolForTaskBtn = false;
				}
			}
			
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton == "HealthClose" )
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Close");
			Time.timeScale = 1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			HealthObj.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if(ClickedButton == "KeyClose" )
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Close");
			Time.timeScale = 1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			KeyObj.gameObject.SetActive(false);
			// Setting 1 here makes Update open Homehelp on the next frame, when the scene is
			// Level1 and Homehelp is assigned.
			PlayerPrefs.SetInt("TempForKeyPopup",1);
			Invoke("MakePauseTrue",0.2f);
		}
				
		
		if(ClickedButton == "SuperPowerClose" )
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Close");
			Time.timeScale = 1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			SuperPowerObj.gameObject.SetActive(false);
			PlayerPrefs.SetInt("TempForSuperPowerPopup",1);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if(ClickedButton == "Level5TaskClose" )
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale = 1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			Level5Task.gameObject.SetActive(false);
			Level5cam.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		
		if( ClickedButton == "TaskClose1")
		{
			SoundController.Static.PlayClickSound();
			if( TaskObj1 )
			{
				TaskObj1.gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			Invoke("MakePauseTrue",0.2f);
		}
		
		if( ClickedButton == "TaskClose2")
		{
			SoundController.Static.PlayClickSound();
			if( TaskObj2 )
			{
				TaskObj2.gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			Invoke("MakePauseTrue",0.2f);
		}
		
		if( ClickedButton == "TaskBtnClose")
		{
			SoundController.Static.PlayClickSound();
			TaskBtnPopup.gameObject.SetActive(false);
			Time.timeScale = 1;
			Invoke("MakePauseTrue",0.2f);
		}
		
		
		if(ClickedButton == "StartingClose" )
		{
			MapObj.gameObject.SetActive(true);
			SoundController.Static.PlayClickSound();
			StartingHelpObj.gameObject.SetActive(false);
			Time.timeScale = 1;
			Invoke("MakePauseTrue",0.2f);
			// Both help popups are timed from this close. The map help freezes time at 1.5 s, so
			// the key help scheduled for 2.5 s appears one second of play after the map help is
			// closed.
			Invoke("ShowMapHelp",1.5f);
			Invoke("ShowkeyHelp2",2.5f);
		}
		
	}
	
	void ShowTaskBtnHelp()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		TaskBtnPopup.gameObject.SetActive(true);
		Time.timeScale = 0;
	}
	

}

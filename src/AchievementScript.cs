/*
 * Drives an achievements menu: an alert icon on a timer, achievement icons set from saved
 * progress, and handlers for menu buttons. Start begins a one-second tick on a shared static
 * counter, and Update shows the alert once that counter reaches 50 and stops the tick. Opening the
 * page hides the alert and stops the tick; closing it restarts the count from zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementScript : MonoBehaviour {
	public Sprite Achieved;
	public Sprite Pending;
	public GameObject Ach1;
	public GameObject Ach2;
	public GameObject Ach3;
	public GameObject Ach4;
	public GameObject Ach5;
	public GameObject Ach6;
	public GameObject Ach7;
	public GameObject Ach8;
	public GameObject Ach9;
	public GameObject Ach10;
	public GameObject Ach11;
	public GameObject NoAdsBuy;
	public GameObject UnLockAllLevelsBuy;
    public Text NoAdsPrice;
	public Text AllLevelsPrice;
	public Text AllPlayersPrice;
	public Text FreshCrewPrice;
	public Text PowerLiftPrice;
	public GameObject AchievementPage;
	public GameObject AlertIcon;
	/// <summary>
	/// Static, so the count is shared by every instance and kept across scene loads.
	/// </summary>
	public static int AlertCount;
	public GameObject TaskObj;
	void Start(){
		if(AlertCount == 0){
				Debug.Log("Check");
		 		AlertIcon.gameObject.SetActive(true);
	
		}
		// PlayerPrefs reads a missing key as 0, so a fresh save keeps this purchase button shown.
		if(PlayerPrefs.GetInt("UnLockedLevels")>=25){
			UnLockAllLevelsBuy.gameObject.SetActive(false);
		}
		InvokeRepeating("AlertCountCheck",1,1);
	
	}
	void AlertCountCheck(){
		AlertCount +=1;
	  
        
	}
	void Update () {
		// Ticks start after one second, so the alert reappears about 50 seconds after Start or
		// Close.
		if(AlertCount>=50){
			AlertIcon.gameObject.SetActive(true);
			CancelInvoke("AlertCountCheck");
			AlertCount = 0;
		}
		CheckAchievments();
	}


	/// <summary>
	/// Runs every frame; icons only ever switch to Achieved, never back to Pending, and Ach8 is not
	/// set here.
	/// </summary>
	void CheckAchievments(){
		if(PlayerPrefs.GetInt("UnLockedLevels")>=2){
			Ach1.gameObject.GetComponent<Image>().sprite = Achieved;
           
		}
		if(PlayerPrefs.GetInt("UnLockedLevels")>=5){
			Ach2.gameObject.GetComponent<Image>().sprite = Achieved;
		} 
		if(PlayerPrefs.GetInt("UnLockedLevels")>=6){
			Ach3.gameObject.GetComponent<Image>().sprite = Achieved;
		} 
		if(PlayerPrefs.GetInt("LiftAch")>=1){
			Ach4.gameObject.GetComponent<Image>().sprite = Achieved;
		}  
		if(PlayerPrefs.GetInt("UnLockedLevels")>=7){
			Ach5.gameObject.GetComponent<Image>().sprite = Achieved;
		}  
		if(PlayerPrefs.GetInt("UnLockedLevels")>=5){
			Ach6.gameObject.GetComponent<Image>().sprite = Achieved;
		}		  
		// Ach7 is earned either by the customize flag or by reaching 11 unlocked levels.
		if(PlayerPrefs.GetInt("CustomizeAchievement")>=1|| PlayerPrefs.GetInt("UnLockedLevels")>=11){
			Ach7.gameObject.GetComponent<Image>().sprite = Achieved;
		}   
		if(PlayerPrefs.GetInt("UnLockedLevels")>=16){
			Ach9.gameObject.GetComponent<Image>().sprite = Achieved;
		}  
		if(PlayerPrefs.GetInt("UnLockedLevels")>=21){
			Ach10.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		if(PlayerPrefs.GetInt("UnLockedLevels")>=25){
			Ach11.gameObject.GetComponent<Image>().sprite = Achieved;
		}
		
	}
	public void ButtonActions(string ClickedBtn){
		if (ClickedBtn == "Envelop"){
			if(PlayerPrefs.GetInt("TempAd1")==0){
			TaskObj.gameObject.SetActive(false);
			}
			AlertIcon.gameObject.SetActive(false);
			CancelInvoke("AlertCountCheck");
			AlertCount = 0;
			AchievementPage.gameObject.SetActive(true);
			
		 }
		if (ClickedBtn == "NoAdsBuy"){
          Debug.Log("1");
		} 
		if (ClickedBtn == "AllLevelsBuy"){
         Debug.Log("2");
		} 		
		if (ClickedBtn == "AllPlayersBuy"){
         Debug.Log("3");
		} 		
		if (ClickedBtn == "FreshCrewPack"){
        Debug.Log("4");
		} 		 
		if (ClickedBtn == "PowerLiftPack"){
          Debug.Log("5");
		} 
		if (ClickedBtn == "Close"){
			// TempAd1 becomes 1 only after TempForEnveHelp is positive; later opens then leave
			// TaskObj as it is.
			if(PlayerPrefs.GetInt("TempAd1")==0 && PlayerPrefs.GetInt("TempForEnveHelp")>0){
			 PlayerPrefs.SetInt("TempAd1",1);
			PlayerPrefs.SetInt("TempForEnveHelp",2);
			}
			AlertCount = 0;
			AchievementPage.gameObject.SetActive(false);
			AlertIcon.gameObject.SetActive(false);
			InvokeRepeating("AlertCountCheck",0,1);
		}
	}				
}

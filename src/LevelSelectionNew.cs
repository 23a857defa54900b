/*
 * Drives a UI level-select screen that tracks one "present" level. Start seeds the progress keys,
 * caps the unlocked count at 25, reveals the unlocked slots, and makes the highest unlocked level
 * the present one in both the ClickedLevel field and the "ClickedLevel" pref. Every frame, Update
 * repaints the unlocked slots and highlights the present one from that pref. ButtonActions handles
 * string-named buttons: a number starts that slot's scene, "NextBtn" starts the slot held in the
 * ClickedLevel field, and "UnlockAllLevels" starts a Google Play in-app purchase. Each launch sets
 * Loading.LevelToLoad and calls CallNextPage after 0.6 seconds.
 */
using UnityEngine;

public class LevelSelectionNew : MonoBehaviour {
	public GameObject[] AllLevels;
	public GameObject[] LockedLevels;	
	public GameObject[] PresentLevel;
	/// <summary>
	/// The slot that "NextBtn" will start. Start sets it to the unlocked count, and numeric buttons
	/// 2-25 overwrite it. Button "1" writes only the pref and leaves this field unchanged.
	/// </summary>
	public int ClickedLevel;
	public UnityEngine.UI.Text presentLevelText;
	public Sprite PresentLevelSprite;
	public Sprite UnlockedSprite;
	public int RandomNum;
	public GameObject Pack1;
	public GameObject Pack2;
	public GameObject TempEnveHelp;
	// Use this for initialization
	void Start () {

		// The integer overload of Range excludes its upper bound, so RandomNum is 0, 1, 2 or 3.
		RandomNum = UnityEngine.Random.Range (0, 4);
		// These are the same defaults and the same cap at 25 as the other level-select script, so
		// either screen can be opened first.
		if (!PlayerPrefs.HasKey ("UnLockedLevels")) {
						PlayerPrefs.SetInt ("UnLockedLevels", 1);
		}
		
		if (!PlayerPrefs.HasKey ("secondAsstdone")) {
			PlayerPrefs.SetInt ("secondAsstdone", 0);
		}
		if (!PlayerPrefs.HasKey ("ThirdAsstdone")) {
			PlayerPrefs.SetInt ("ThirdAsstdone", 0);
		}
		if (!PlayerPrefs.HasKey ("FourthAsstdone")) {
			PlayerPrefs.SetInt ("FourthAsstdone", 0);
		}
		if (PlayerPrefs.GetInt ("UnLockedLevels") >=25) {
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
				}
		if (!PlayerPrefs.HasKey ("BossAsst")) {
			PlayerPrefs.SetInt ("BossAsst", 0);
				}
		// Seeds three more flags at 0 when absent. Nothing in this class reads them afterwards.
		if (!PlayerPrefs.HasKey ("TempAd1")) {
			PlayerPrefs.SetInt ("TempAd1", 0);
				}
		if (!PlayerPrefs.HasKey ("TempAd2")) {
			PlayerPrefs.SetInt ("TempAd2", 0);
				}
		if (!PlayerPrefs.HasKey ("TempForEnveHelp")) {
			PlayerPrefs.SetInt ("TempForEnveHelp", 0);
				}
		// Activates slots 1..UnLockedLevels and hides their lock overlays. Both arrays need at
		// least that many entries.
		for(int i=0;i<PlayerPrefs.GetInt("UnLockedLevels");i++)
		{
			AllLevels[i].gameObject.SetActive(true);
			LockedLevels[i].gameObject.SetActive(false);
		}
		// The newest unlocked level becomes the default selection. With 7 unlocked, for example,
		// the field, the pref and the label all become 7.
		ClickedLevel = PlayerPrefs.GetInt ("UnLockedLevels");
		PlayerPrefs.SetInt ("ClickedLevel", ClickedLevel);
		presentLevelText.text = PlayerPrefs.GetInt ("ClickedLevel").ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		// The order matters here. Every unlocked slot is first reset to UnlockedSprite, then the
		// present slot is overwritten with PresentLevelSprite, so exactly one slot stands out even
		// after the selection changes.
		for(int i=0;i<PlayerPrefs.GetInt ("UnLockedLevels");i++)
		{
			AllLevels[i].gameObject.GetComponent<UnityEngine.UI.Image>().sprite = UnlockedSprite;
		}
		// Indexes with the pref minus one, so "ClickedLevel" must stay between 1 and
		// AllLevels.Length.
		AllLevels [PlayerPrefs.GetInt ("ClickedLevel") - 1].gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = PresentLevelSprite;
		presentLevelText.text = PlayerPrefs.GetInt ("ClickedLevel").ToString ();
		for(int i=0;i<PresentLevel.Length;i++)
		{
		}
	}
	/// <summary>
	/// Each check is a separate if, but a button string equals at most one literal, so at most one
	/// branch runs per call.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
		if (ClickedButton == "BackBtn") {
						SoundController.Static.PlayClickSound();
						Debug.Log ("Back");
						Application.LoadLevel ("CharSel");
		}
		
		if (ClickedButton == "UnlockAllLevels") {
						Debug.Log ("UnlockallLEvels");
						// Buys the product whose identifier is entry 6 of the skus array in
						// GirlGameConfigs.mee, using the Prime31 Google IAB plugin.
						Prime31.GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [6]);
		}
//*******************************Stage***************************************
		if (ClickedButton == "1") {
			Debug.Log ("First");
			// Before the intro is marked done, slot 1 opens "IntroLevel" instead, and that path
			// does not write "ClickedLevel".
			if(PlayerPrefs.GetInt("IsIntroDone")==1)
			{
				PlayerPrefs.SetInt ("ClickedLevel", 1);
				Loading.LevelToLoad = "Level1";	                          
				Invoke("CallNextPage", 0.6f);
			}
			else{
				Loading.LevelToLoad = "IntroLevel";	                          															
				Invoke("CallNextPage", 0.6f);
				
			}

		}	
		if (ClickedButton == "2") {		
				// Each numeric button follows the same steps: set the field, set the pref so the
				// highlight and label follow, then queue the scene.
				ClickedLevel=2;
				PlayerPrefs.SetInt ("ClickedLevel", 2);
			Loading.LevelToLoad = "Level2";
				Invoke("CallNextPage", 0.6f);		                       
		}
		if (ClickedButton == "3") {
			ClickedLevel=3;
			PlayerPrefs.SetInt ("ClickedLevel", 3);
		        Loading.LevelToLoad = "Level3";
				Invoke("CallNextPage", 0.6f);
		        
		}
		if (ClickedButton == "4") {
			ClickedLevel=4;
			PlayerPrefs.SetInt ("ClickedLevel", 4);
		        Loading.LevelToLoad = "Level4";
				Invoke("CallNextPage", 0.6f);
		         
		}
//***************************Asst *********************************************
		if (ClickedButton == "5") {
			// Slots 5, 10, 15 and 20 are the assistant stages, and slot 25 is the boss stage.
			ClickedLevel=5;
			PlayerPrefs.SetInt ("ClickedLevel", 5);
			Loading.LevelToLoad = "AssistantLevel1";
			Invoke("CallNextPage", 0.6f);	
		}
		// The remaining slots are renumbered by removing the assistant slots before them, which is
		// n - n/5 in integer division. For example, slot 6 gives Level5 and slot 13 gives 13 - 2 =
		// Level11.
		if (ClickedButton == "6") {
			ClickedLevel=6;
			PlayerPrefs.SetInt ("ClickedLevel", 6);
			Loading.LevelToLoad = "Level5";
			Invoke("CallNextPage", 0.6f);		        
		}
		if (ClickedButton == "7") {
			ClickedLevel=7;
			PlayerPrefs.SetInt ("ClickedLevel", 7);
			Loading.LevelToLoad = "Level6";
			Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedButton == "8") {
			ClickedLevel=8;
			PlayerPrefs.SetInt ("ClickedLevel", 8);
			Loading.LevelToLoad = "Level7";
				Invoke("CallNextPage", 0.6f);		       
		}
		if (ClickedButton == "9") {
			ClickedLevel=9;
			PlayerPrefs.SetInt ("ClickedLevel", 9);
			Loading.LevelToLoad = "Level8";
				Invoke("CallNextPage", 0.6f);		         
		}
		if (ClickedButton == "10") {
			ClickedLevel=10;
			PlayerPrefs.SetInt ("ClickedLevel", 10);
			Loading.LevelToLoad = "AssistantLevel2";
				Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedButton == "11") {
			ClickedLevel=11;
			PlayerPrefs.SetInt ("ClickedLevel", 11);
			Loading.LevelToLoad = "Level9";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "12") {
			ClickedLevel=12;
			PlayerPrefs.SetInt ("ClickedLevel", 12);
			Loading.LevelToLoad = "Level10";
				Invoke("CallNextPage", 0.6f);		                        
		}
		if (ClickedButton == "13") {
			ClickedLevel=13;
			PlayerPrefs.SetInt ("ClickedLevel", 13);
			Loading.LevelToLoad = "Level11";
				Invoke("CallNextPage", 0.6f);		                        
		}
		if (ClickedButton == "14") {
			ClickedLevel=14;
			PlayerPrefs.SetInt ("ClickedLevel", 14);
			Loading.LevelToLoad = "Level12";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "15") {
			ClickedLevel=15;
			PlayerPrefs.SetInt ("ClickedLevel", 15);
			Loading.LevelToLoad = "AssistantLevel3";
				Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedButton == "16") {
			ClickedLevel=16;
			PlayerPrefs.SetInt ("ClickedLevel", 16);
			Loading.LevelToLoad = "Level13";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "17") {
			ClickedLevel=17;
			PlayerPrefs.SetInt ("ClickedLevel", 17);
			Loading.LevelToLoad = "Level14";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "18") {
			ClickedLevel=18;
			PlayerPrefs.SetInt ("ClickedLevel", 18);
			Loading.LevelToLoad = "Level15";
				Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedButton == "19") {
			ClickedLevel=19;
			PlayerPrefs.SetInt ("ClickedLevel", 19);
			Loading.LevelToLoad = "Level16";
				Invoke("CallNextPage", 0.6f);		                           
		}
		if (ClickedButton == "20") {
			ClickedLevel=20;
			PlayerPrefs.SetInt ("ClickedLevel", 20);
			Loading.LevelToLoad = "AssistantLevel4";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "21") {
			ClickedLevel=21;
			PlayerPrefs.SetInt ("ClickedLevel", 21);
			Loading.LevelToLoad = "Level17";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "22") {
			ClickedLevel=22;
			PlayerPrefs.SetInt ("ClickedLevel", 22);
			Loading.LevelToLoad = "Level18";
				Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedButton == "23") {
			ClickedLevel=23;
			PlayerPrefs.SetInt ("ClickedLevel", 23);
			Loading.LevelToLoad = "Level19";
				Invoke("CallNextPage", 0.6f);		                      
		}
		if (ClickedButton == "24") {
			ClickedLevel=24;
			PlayerPrefs.SetInt ("ClickedLevel", 24);
			Loading.LevelToLoad = "Level20";
				Invoke("CallNextPage", 0.6f);		                      
		}		
		if (ClickedButton == "25") {
			ClickedLevel=25;
			PlayerPrefs.SetInt ("ClickedLevel", 25);
			Loading.LevelToLoad = "BossLevel";
			Invoke("CallNextPage", 0.6f);		                          
		}
		
	// Starts whichever slot the ClickedLevel field holds, using the same scene table as the
	// numeric buttons. After Start with 7 levels unlocked and no other button pressed, for
	// example, it loads Level6.
	if (ClickedButton == "NextBtn") {
		// As with button "1", slot 1 checks "IsIntroDone" and opens "IntroLevel" until the intro
		// is marked done. Here the pref is written before that check.
		if(ClickedLevel==1){		                          
			PlayerPrefs.SetInt ("ClickedLevel", 1);
		                
			Debug.Log ("First");
			if(PlayerPrefs.GetInt("IsIntroDone")==1)
			{
				Loading.LevelToLoad = "Level1";	                          
				Invoke("CallNextPage", 0.6f);
			}
			else{
				Loading.LevelToLoad = "IntroLevel";	                          															
				Invoke("CallNextPage", 0.6f);
				
			}

		}
		if (ClickedLevel == 2) {		
			PlayerPrefs.SetInt ("ClickedLevel", 2);
			Loading.LevelToLoad = "Level2";
			Invoke("CallNextPage", 0.6f);		                       
		}
		if (ClickedLevel == 3) {
			PlayerPrefs.SetInt ("ClickedLevel", 3);
			Loading.LevelToLoad = "Level3";
			Invoke("CallNextPage", 0.6f);
		 
		        
		}
		if (ClickedLevel == 4) {
			PlayerPrefs.SetInt ("ClickedLevel", 4);
			Loading.LevelToLoad = "Level4";
			Invoke("CallNextPage", 0.6f);
		         
		}
		// This is the first assistant stage, logged before the scene is queued.
		if (ClickedLevel == 5) {
			PlayerPrefs.SetInt ("ClickedLevel", 5);
			Debug.Log ("AsstLevel1");
			Loading.LevelToLoad = "AssistantLevel1";
			Invoke("CallNextPage", 0.6f);		         
		}
		if (ClickedLevel == 6) {
			PlayerPrefs.SetInt ("ClickedLevel", 6);
			Loading.LevelToLoad = "Level5";
			Invoke("CallNextPage", 0.6f);		        
		}
		if (ClickedLevel == 7) {
			PlayerPrefs.SetInt ("ClickedLevel", 7);
			Loading.LevelToLoad = "Level6";
			Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedLevel == 8) {
			PlayerPrefs.SetInt ("ClickedLevel", 8);
			Loading.LevelToLoad = "Level7";
			Invoke("CallNextPage", 0.6f);		       
		}
		if (ClickedLevel == 9) {
			PlayerPrefs.SetInt ("ClickedLevel", 9);
			Loading.LevelToLoad = "Level8";
			Invoke("CallNextPage", 0.6f);		         
		}
		if (ClickedLevel == 10) {
			PlayerPrefs.SetInt ("ClickedLevel", 10);
			Loading.LevelToLoad = "AssistantLevel2";
			Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedLevel == 11) {
			PlayerPrefs.SetInt ("ClickedLevel", 11);
			Loading.LevelToLoad = "Level9";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 12) {
			PlayerPrefs.SetInt ("ClickedLevel", 12);
			Loading.LevelToLoad = "Level10";
			Invoke("CallNextPage", 0.6f);		                        
		}
		if (ClickedLevel == 13) {
			PlayerPrefs.SetInt ("ClickedLevel", 13);
			Loading.LevelToLoad = "Level11";
			Invoke("CallNextPage", 0.6f);		                        
		}
		if (ClickedLevel == 14) {
			PlayerPrefs.SetInt ("ClickedLevel", 14);
			Loading.LevelToLoad = "Level12";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 15) {
			PlayerPrefs.SetInt ("ClickedLevel", 15);
			Loading.LevelToLoad = "AssistantLevel3";
			Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedLevel == 16) {
			PlayerPrefs.SetInt ("ClickedLevel", 16);
			Loading.LevelToLoad = "Level13";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 17) {
			PlayerPrefs.SetInt ("ClickedLevel", 17);
			Loading.LevelToLoad = "Level14";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 18) {
			PlayerPrefs.SetInt ("ClickedLevel", 18);
			Loading.LevelToLoad = "Level15";
			Invoke("CallNextPage", 0.6f);		                          
		}
		if (ClickedLevel == 19) {
			PlayerPrefs.SetInt ("ClickedLevel", 19);
			Loading.LevelToLoad = "Level16";
			Invoke("CallNextPage", 0.6f);		                           
		}
		if (ClickedLevel == 20) {
			PlayerPrefs.SetInt ("ClickedLevel", 20);
			Loading.LevelToLoad = "AssistantLevel4";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 21) {
			PlayerPrefs.SetInt ("ClickedLevel", 21);
			Loading.LevelToLoad = "Level17";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 22) {
			PlayerPrefs.SetInt ("ClickedLevel", 22);
			Loading.LevelToLoad = "Level18";
			Invoke("CallNextPage", 0.6f);		                         
		}
		if (ClickedLevel == 23) {
			PlayerPrefs.SetInt ("ClickedLevel", 23);
			Loading.LevelToLoad = "Level19";
			Invoke("CallNextPage", 0.6f);		                      
		}
		if (ClickedLevel == 24) {
			PlayerPrefs.SetInt ("ClickedLevel", 24);
			Loading.LevelToLoad = "Level20";
			Invoke("CallNextPage", 0.6f);		                      
		}		
		// Slot 25 is the upper limit because Start caps the unlocked count there.
		if (ClickedLevel == 25) {
			PlayerPrefs.SetInt ("ClickedLevel", 25);
			Loading.LevelToLoad = "BossLevel";
			Invoke("CallNextPage", 0.6f);		                          
		}
				}
	}
	/// <summary>
	/// Runs 0.6 seconds after a selection and opens the "Loading" scene, which reads
	/// Loading.LevelToLoad.
	/// </summary>
	void CallNextPage()
	{
		Application.LoadLevel ("Loading");
		
	}
}

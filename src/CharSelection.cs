/*
 * Drives a character-selection screen with nine characters, numbered 1 to 9 in CurrentCount, each
 * of which is either owned or locked according to saved "PlayerNBuyed" flags in PlayerPrefs. UI
 * buttons call ButtonActions with a string, which cycles through the characters, buys one with the
 * coin total stored as "TotalScore", or loads another scene. After each change, CheckLock sets the
 * price text and the buy, select, customize and video buttons for the character being shown. Every
 * frame, Update re-checks the character 2 buttons, refreshes the coin label and shows only the
 * matching model in Players.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharSelection : MonoBehaviour 
{
	public GameObject Char1MovePos;
	public GameObject Char2MovePos;
	public GameObject Char3MovePos;
	public GameObject Char4MovePos;
	public GameObject Char5MovePos;
	public GameObject Char6MovePos;
	public GameObject Char7MovePos;
	public GameObject Char8MovePos;
	public GameObject Char9MovePos;
	public float speedToMove;
	public float RotateSpeed;
	/// <summary>
	/// Character models, where index CurrentCount - 1 is the one shown; MoveCamera reads indices 0
	/// to 8, so the array needs at least nine entries.
	/// </summary>
	public GameObject[] Players;
	/// <summary>
	/// Character currently on display, from 1 to 9; any other value leaves CheckLock and MoveCamera
	/// with nothing to do.
	/// </summary>
	public int CurrentCount;
	public GameObject PrevBtn;
	public GameObject NextBtn;
	public GameObject BuyBtn;
	public GameObject SelectBtn;
	public GameObject FShareToUnlock;
	/// <summary>
	/// One price label per character, indexed by CurrentCount - 1. CheckLock hides all of them and
	/// then shows one, so it needs at least nine entries.
	/// </summary>
	public Text []PlayerPricesTexts;

	/// <summary>
	/// Turned on after a successful purchase. The delayed CheckLock call refreshes the buttons
	/// afterwards.
	/// </summary>
	public GameObject StarsObj;
	public Text TotalCoins;
	public GameObject CustomizeBtn;
	/// <summary>
	/// Video buttons exist only for characters 3 to 9; characters 1 and 2 have none.
	/// </summary>
	public GameObject VideoBtnForChar3;
	public GameObject VideoBtnForChar4;
	public GameObject VideoBtnForChar5;
	public GameObject VideoBtnForChar6;
	public GameObject VideoBtnForChar7;
	public GameObject VideoBtnForChar8;
	public GameObject VideoBtnForChar9;

	/// <summary>
	/// Static handle to the most recent instance, assigned in Start, so other scripts can reach
	/// this screen without a reference.
	/// </summary>
	public static CharSelection Instance;

	void Start () 
	{

		Instance = this;
		FShareToUnlock.gameObject.SetActive (false);
		// Clears this saved flag each time the selection screen starts.
		PlayerPrefs.SetInt ("IsSelectedWeapon",0);
		CheckLock ();

		// On the first run no character is saved, so character 1 becomes the default before it is
		// read back.
		if (!PlayerPrefs.HasKey ("SelectedChar")) {
			PlayerPrefs.SetInt ("SelectedChar", 1);
		}
		CurrentCount = PlayerPrefs.GetInt ("SelectedChar");
	}
	/// <summary>
	/// Hides all seven video buttons. CheckLock calls this before it turns one on, so at most one
	/// video button is visible at a time.
	/// </summary>
	void MakeVideoBTnsFalse(){
		VideoBtnForChar3.gameObject.SetActive (false);
		VideoBtnForChar4.gameObject.SetActive (false);
		VideoBtnForChar5.gameObject.SetActive (false);
		VideoBtnForChar6.gameObject.SetActive (false);
		VideoBtnForChar7.gameObject.SetActive (false);
		VideoBtnForChar8.gameObject.SetActive (false);
		VideoBtnForChar9.gameObject.SetActive (false);
	}
	/// <summary>
	/// Runs every frame, so the buttons for character 2 and the coin label follow PlayerPrefs
	/// changes without waiting for CheckLock.
	/// </summary>
	void Update () 
	{
		// Characters 1 and 2 have no video button, so any video button left from another character
		// is hidden here.
		if (CurrentCount == 1) {
				
			MakeVideoBTnsFalse ();
		}
			// Unlike the other characters, character 2 has its buy, select and customize buttons
			// set here every frame, not only in CheckLock.
			if (CurrentCount == 2) 
			{
			MakeVideoBTnsFalse ();
				if (PlayerPrefs.GetInt ("Player2Buyed") == 0) {
					SelectBtn.gameObject.SetActive (false);
					CustomizeBtn.gameObject.SetActive (false);
					
					BuyBtn.gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("Player2Buyed") == 1) {
					FShareToUnlock.gameObject.SetActive(false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
					
					BuyBtn.gameObject.SetActive (false);
				}


			} 
			else 
			{
				// Runs for every character except 2.
				FShareToUnlock.gameObject.SetActive (false);
			}
		// Reads the saved total each frame, so a deduction made by a purchase appears on the next
		// frame.
		TotalCoins.text=PlayerPrefs.GetInt("TotalScore").ToString();
		// Despite the name, this only toggles which character model is active.
		MoveCamera ();
	}
	/// <summary>
	/// Public and called by name through Invoke, so renaming it breaks the delayed refresh after a
	/// purchase. Each branch shows the price label at index CurrentCount - 1. It then picks the
	/// buttons from that character's saved flag, where 0 means locked and 1 means owned.
	/// </summary>
	public void CheckLock()
	{

			if (CurrentCount == 1) 
		{

				// Hides every label first so that only the current character's price stays
				// visible.
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);

				}
				// Character 1 has no ownership flag and is always selectable.
				PlayerPricesTexts[0].gameObject.SetActive(true);
			
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
		} 
			else if (CurrentCount == 2) 
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				
				}
				PlayerPricesTexts[1].gameObject.SetActive(true);

			// This branch leaves BuyBtn alone, because Update sets it for character 2.
			if (PlayerPrefs.GetInt ("Player2Buyed") == 0) {
					SelectBtn.gameObject.SetActive (false);
					CustomizeBtn.gameObject.SetActive (false);
				}
			if (PlayerPrefs.GetInt ("Player2Buyed") == 1) {
			
					// Once a character is owned, its price text is overwritten with "Available".
					PlayerPricesTexts[1].text="Available";
					FShareToUnlock.gameObject.SetActive(false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}

		}
		else if(CurrentCount == 3)
		{
			Debug.Log("Checkkkk");
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[2].gameObject.SetActive(true);
			// Locked: the buy button and this character's video button are shown, and select and
			// customize are hidden.
			if (PlayerPrefs.GetInt ("Player3Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar3.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);

				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				
			
				}
			// Owned: all video buttons are hidden, and select and customize replace the buy
			// button.
			if (PlayerPrefs.GetInt ("Player3Buyed") == 1) {
				MakeVideoBTnsFalse();
				
				PlayerPricesTexts[2].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}
		else if(CurrentCount == 4)
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				
				}
				PlayerPricesTexts[3].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player4Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar4.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				

				}
			if (PlayerPrefs.GetInt ("Player4Buyed") == 1) {
				MakeVideoBTnsFalse();
					PlayerPricesTexts[3].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
		
		}
		else if(CurrentCount == 5)
		{
				// Characters 5 to 9 follow the same pattern as 3 and 4, with their own flag, label
				// index and video button.
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[4].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player5Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar5.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				
				}
			if (PlayerPrefs.GetInt ("Player5Buyed") == 1) {
				MakeVideoBTnsFalse();
					PlayerPricesTexts[4].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}
		else if (CurrentCount == 6)
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[5].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player6Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar6.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				
				}
			if (PlayerPrefs.GetInt ("Player6Buyed") == 1) {
				MakeVideoBTnsFalse();
					PlayerPricesTexts[5].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}
		else if (CurrentCount == 7)
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[6].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player7Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar7.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				
				}
			if (PlayerPrefs.GetInt ("Player7Buyed") == 1) {
				MakeVideoBTnsFalse();
					PlayerPricesTexts[6].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}
		else if(CurrentCount == 8)
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[7].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player8Buyed") == 0) {
				MakeVideoBTnsFalse();
				VideoBtnForChar8.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				
				}
			if (PlayerPrefs.GetInt ("Player8Buyed") == 1) {
				MakeVideoBTnsFalse();
				PlayerPricesTexts[7].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}
		else if(CurrentCount == 9)
		{
				for(int i=0;i<PlayerPricesTexts.Length;i++){
					PlayerPricesTexts[i].gameObject.SetActive(false);
				}
				PlayerPricesTexts[8].gameObject.SetActive(true);
			if (PlayerPrefs.GetInt ("Player9Buyed") == 0) {
				
				MakeVideoBTnsFalse();
				VideoBtnForChar9.gameObject.SetActive(true);
				BuyBtn.gameObject.SetActive (true);
				
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				}
			if (PlayerPrefs.GetInt ("Player9Buyed") == 1) {
				
				MakeVideoBTnsFalse();
				PlayerPricesTexts[8].text="Available";
					BuyBtn.gameObject.SetActive (false);
					SelectBtn.gameObject.SetActive (true);
					CustomizeBtn.gameObject.SetActive (true);
				}
			
		}

	}

	/// <summary>
	/// Activates only Players[CurrentCount - 1] and deactivates the other eight. It is called from
	/// Update every frame.
	/// </summary>
	void MoveCamera()
	{
		
		if (CurrentCount == 1) 
		{
			Players [0].SetActive (true);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);
		} 
		if (CurrentCount == 2) 
		{
			Players [0].SetActive (false);
			Players [1].SetActive (true);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 3) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (true);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		} 
		if (CurrentCount == 4) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (true);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 5) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (true);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 6) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (true);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 7) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (true);
			Players [7].SetActive (false);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 8) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (true);
			Players [8].SetActive (false);

		}
		if (CurrentCount == 9) 
		{
			
			Players [0].SetActive (false);
			Players [1].SetActive (false);
			Players [2].SetActive (false);
			Players [3].SetActive (false);
			Players [4].SetActive (false);
			Players [5].SetActive (false);
			Players [6].SetActive (false);
			Players [7].SetActive (false);
			Players [8].SetActive (true);
		

		}

	}
	/// <summary>
	/// The string is matched exactly against each action name. A name that matches nothing does
	/// nothing.
	/// </summary>
	public void ButtonActions(string Button)
	{
		if (Button == "Next")
		{
			print("next");
			SoundController.Static.CharSelCam();
			// Wraps forward: from 9, the count is set to 0 and then incremented to 1.
			if (CurrentCount == 9)
			{
				CurrentCount = 0;
			}
				CurrentCount++;
			CheckLock ();
		}
		if (Button == "Prev")
		{
			SoundController.Static.CharSelCam();
			// Wraps backward: from 1, the count is set to 10 and then decremented to 9.
			if (CurrentCount == 1)
			{
				CurrentCount = 10;
			}
			CurrentCount--;
			CheckLock ();
		
		}
		if(Button == "BackBtn")
		{
			SoundController.Static.PlayClickSound();
			// Loads the scene by name.
			Application.LoadLevel ("Menu");
		}
		if(Button == "Select")
		{
			SoundController.Static.PlayClickSound();
			// Saves the shown character before leaving, so the next scene can read it from
			// "SelectedChar".
			PlayerPrefs.SetInt ("SelectedChar", CurrentCount);
			// The intro scene is loaded until "IsIntroDone" is saved as 1; after that, the level
			// selection scene is loaded.
			if(PlayerPrefs.GetInt("IsIntroDone")==1){
				Application.LoadLevel("LevelSelectionNew");
			}
			else{
				Application.LoadLevel ("IntroLevel");
			}
		}
		if(Button == "Customize")
		{
			
			SoundController.Static.PlayClickSound();
			// Saves the character first so the "CharSetUp" scene knows which one to customize.
			PlayerPrefs.SetInt ("SelectedChar", CurrentCount);
			Application.LoadLevel ("CharSetUp");
		}

		if(Button == "MoreCoins")
		{
			// Sets this flag before opening the store, and the purchase branches below set it the
			// same way when coins are short.
			PlayerPrefs.SetInt("WentToStoreValue",1);
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("Store");

		}
		
		if(Button == "FbShare")
		{
			// Only writes a log message; no unlock happens here.
			Debug.Log("Share to Unlock");
		}
			
		
		if(Button == "Buy")
		{
			Debug.Log("Buyyyy");
			SoundController.Static.PlayClickSound();
		
				// Each purchase branch runs only when the shown character is still locked, so
				// pressing Buy on an owned character changes nothing.
				if(CurrentCount == 2 && PlayerPrefs.GetInt("Player2Buyed") == 0){
		
					if (PlayerPrefs.GetInt ("TotalScore") >= 0) {
						PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-0);				
						PlayerPrefs.SetInt ("Player2Buyed",1);
						StarsObj.gameObject.SetActive(true);
						// The button refresh waits 1.5 seconds, so the buttons change after the
						// stars effect has had time to show.
						Invoke("CheckLock",1.5f);
					
					
				} 
						else
						{
							PlayerPrefs.SetInt("WentToStoreValue",1);
							Debug.Log("LoadStore");
							Application.LoadLevel("Store");
						}

			}

			if(CurrentCount == 3 && PlayerPrefs.GetInt("Player3Buyed") == 0){
				
				// Example: with a TotalScore of 40000, the price of 35000 is subtracted, leaving
				// 5000 and setting Player3Buyed to 1. With 20000, nothing is deducted and the
				// store scene loads instead.
				if (PlayerPrefs.GetInt ("TotalScore") >= 35000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-35000);				
					PlayerPrefs.SetInt ("Player3Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 4 && PlayerPrefs.GetInt("Player4Buyed") == 0){
				
				// The prices rise with the character number: 55000 here, then 75000, 100000,
				// 125000, 150000 and 200000 for characters 5 to 9.
				if (PlayerPrefs.GetInt ("TotalScore") >= 55000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-55000);				
					PlayerPrefs.SetInt ("Player4Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 5 && PlayerPrefs.GetInt("Player5Buyed") == 0){
				
				if (PlayerPrefs.GetInt ("TotalScore") >= 75000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-75000);				
					PlayerPrefs.SetInt ("Player5Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 6 && PlayerPrefs.GetInt("Player6Buyed") == 0){
				
				if (PlayerPrefs.GetInt ("TotalScore") >= 100000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-100000);				
					PlayerPrefs.SetInt ("Player6Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 7 && PlayerPrefs.GetInt("Player7Buyed") == 0){
				
				if (PlayerPrefs.GetInt ("TotalScore") >= 125000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-125000);				
					PlayerPrefs.SetInt ("Player7Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 8 && PlayerPrefs.GetInt("Player8Buyed") == 0){
				
				if (PlayerPrefs.GetInt ("TotalScore") >= 150000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-150000);				
					PlayerPrefs.SetInt ("Player8Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
			if(CurrentCount == 9 && PlayerPrefs.GetInt("Player9Buyed") == 0){
				
				// This is the highest price on the screen. Below 200000 coins, the store scene
				// loads instead.
				if (PlayerPrefs.GetInt ("TotalScore") >= 200000) {
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")-200000);				
					PlayerPrefs.SetInt ("Player9Buyed",1);
					StarsObj.gameObject.SetActive(true);
					Invoke("CheckLock",1.5f);
					
					
				} 
				else
				{
					PlayerPrefs.SetInt("WentToStoreValue",1);
					Debug.Log("LoadStore");
					Application.LoadLevel("Store");
				}
				
			}
		}

		// Starts an in-app purchase through the Prime31 Google billing plugin.
		if (Button == "UnlockAllChars")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("UnlockAllChars");
			// Uses the product id at index 5 of the shared config list. This method sets no
			// ownership flags itself.
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
		}
	}
	
}

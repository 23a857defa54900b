using UnityEngine;

public class LevelSelection : MonoBehaviour {
	/// <summary>
	/// AllLevels and LockedLevels are paired by index, with slot n at index n-1. Start touches the
	/// first UnLockedLevels entries of both, so each needs that many (up to 25).
	/// </summary>
	public GameObject[] AllLevels;
	public GameObject[] LockedLevels;
	// Use this for initialization
	void Start () {
		// Missing keys are seeded so later GetInt reads start from known values: one level
		// unlocked and every assistant flag at 0.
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
		// Caps the count at 25, so the AllLevels index below is at most 24. A stored 30, for
		// example, is rewritten as 25.
		if (PlayerPrefs.GetInt ("UnLockedLevels") >=25) {
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
				}
		if (!PlayerPrefs.HasKey ("BossAsst")) {
			PlayerPrefs.SetInt ("BossAsst", 0);
				}
		// Places this object 2 units above the local position of the highest unlocked level, at a
		// fixed z. With 3 levels unlocked it sits over AllLevels[2]. This assumes the stored count
		// is at least 1.
		transform.position = new Vector3 (AllLevels[PlayerPrefs.GetInt("UnLockedLevels")-1].transform.localPosition.x,AllLevels[PlayerPrefs.GetInt("UnLockedLevels")-1].transform.localPosition.y+2f, -7.49f);
		// Shows slots 1..UnLockedLevels and hides their locked versions. Entries beyond that count
		// keep whatever state the scene gave them.
		for(int i=0;i<PlayerPrefs.GetInt("UnLockedLevels");i++)
		{
			AllLevels[i].gameObject.SetActive(true);
			LockedLevels[i].gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit)) {
										// The click sound plays on any raycast hit, before the
										// name check, so it also plays on objects that are not
										// levels.
										if(PlayerPrefs.GetInt("MusicBool")==1)
						{
							SoundController.Static.PlayClickSound();
						}
								// The loop only builds name strings and indexes nothing, so it
								// stops at i equal to the array length inclusive. An object named
								// "Level25" matches when 25 level objects are assigned.
								for (int i=0; i<=AllLevels.Length; i++) {
										if (hit.collider.gameObject.name == "Level" + i) {
						            
												     // Saves the slot number, not the scene number.
												     // LevelSelectionNew and other scenes read it back
												     // later.
												     PlayerPrefs.SetInt ("ClickedLevel", i);
														iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));

														Debug.DrawRay (ray.origin, ray.direction * 100, Color.red);
														// Slots 5, 10, 15 and 20 open the four assistant
														// scenes and slot 25 opens the boss scene. Any other
														// slot n loads "Level" + (n - n/5) using integer
														// division. For example, slot 24 gives 24 - 4 =
														// Level20, and slot 6 gives 6 - 1 = Level5.
														if (i == 5) {
																Debug.Log ("AsstLevel1");
																Loading.LevelToLoad = "AssistantLevel1";
		                                                         Invoke("CallNextPage", 0.6f);
		                        
														}else if(i==10){
															  Debug.Log ("AsstLevel2");
															  Loading.LevelToLoad = "AssistantLevel2";
															  Invoke("CallNextPage", 0.6f);
		                          
														}
														else if(i==15){
															  Debug.Log ("AsstLevel3");
															  Loading.LevelToLoad = "AssistantLevel3";
															  Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==20){
															  Debug.Log ("AsstLevel4");
															  Loading.LevelToLoad = "AssistantLevel4";
															  Invoke("CallNextPage", 0.6f);
		                          
														}
														else if(i==25){
															  Debug.Log ("Boss");
															  Loading.LevelToLoad = "BossLevel";
															  Invoke("CallNextPage", 0.6f);
		                          
														}
														else if(i==1){
															Debug.Log ("First");
															// Level1 loads through Loading, like every other level.
															if(PlayerPrefs.GetInt("IsIntroDone")==1)
															{
																Loading.LevelToLoad = "Level" + i;	                          
																Invoke("CallNextPage", 0.6f);
															}
															else
															{
																Loading.LevelToLoad = "Level" + i;	                          															
		Invoke("CallNextPage", 0.6f);
															}															
		                          
														}
														else if(i==6){
															  Loading.LevelToLoad = "Level5";
															  Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==11){
															  Loading.LevelToLoad = "Level9";
															  Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==16){
															  Loading.LevelToLoad = "Level13";
															  Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==21){
															  Loading.LevelToLoad = "Level17";
															  Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==2){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level2";
															Invoke("CallNextPage", 0.6f);		                       
														}
														else if(i==3){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level3";
															Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==4){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level4";
															Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==7){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level6";
															Invoke("CallNextPage", 0.6f);
		                          
														}
														else if(i==8){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level7";
															Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==9){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level8";
															Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==12){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level10";
															Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==13){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level11";
															Invoke("CallNextPage", 0.6f);
		                        
														}
														else if(i==14){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level12";
															Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==17){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level14";
															Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==18){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level15";
															Invoke("CallNextPage", 0.6f);
		                          
														}
														else if(i==19){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level16";
															Invoke("CallNextPage", 0.6f);
		                           
														}
														else if(i==22){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level18";
															Invoke("CallNextPage", 0.6f);
		                         
														}
														else if(i==23){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level19";
															Invoke("CallNextPage", 0.6f);
		                      
														}
														else if(i==24){
															Debug.Log ("LevelClicked"+i);
															Loading.LevelToLoad = "Level20";
															Invoke("CallNextPage", 0.6f);
		                      
														}
		                      
		                      

								}

						else {
												// Draws a white debug ray for every slot whose name
												// did not match, so a hit on a level shows both red
												// and white rays.
												Debug.DrawRay (ray.origin, ray.direction * 100, Color.white);
										}

								}
						}
				}
	}
	/// <summary>
	/// Called through Invoke after 0.6 seconds, which gives the punch-scale tween time to play
	/// before the scene changes.
	/// </summary>
	void CallNextPage()
	{
		Application.LoadLevel ("Loading");
		
	}
	/// <summary>
	/// Receives a string from UI buttons. "BackBtn" plays the click sound and returns to "CharSel",
	/// while "UnlockAllLevels" only writes a log line.
	/// </summary>
	public void ButtonActions(string Button)
	{
		if (Button == "BackBtn") {
						SoundController.Static.PlayClickSound();
						Debug.Log ("Back");
						Application.LoadLevel ("CharSel");
				}
		if (Button == "UnlockAllLevels") {
						Debug.Log ("UnlockallLEvels");
				}
	}
}

/*
 * Acts as a startup screen. It keeps the display awake, turns sound and music on at every launch,
 * and seeds the score and intro flags. After 11 seconds it loads "Menu" when "IsIntroDone" is zero
 * or positive.
 */
using UnityEngine;

public class LoadMainMenu : MonoBehaviour {
	public AsyncOperation AsynObj;
	// Use this for initialization
	void Start () {
		// -1 equals SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1;//never sleep mode	
		Invoke("LoadNextScene",11f);
		PlayerPrefs.SetInt ("SoundBool", 1);
		PlayerPrefs.SetInt ("MusicBool", 1);
		if (!PlayerPrefs.HasKey ("TotalScore"))
		{
			PlayerPrefs.SetInt("TotalScore",0);
		}
		if (!PlayerPrefs.HasKey ("IsIntroDone")) {
						PlayerPrefs.SetInt ("IsIntroDone", 0);
				}
		
	}
	void LoadNextScene()
	{	
		if (PlayerPrefs.GetInt		("IsIntroDone") == 0) {
						Application.LoadLevel ("Menu");

				}
				if (PlayerPrefs.GetInt ("IsIntroDone") > 0) {
			Application.LoadLevel ("Menu");
				}
	}
	// Update is called once per frame
	void Update () {
	}
}

/*
 * Plays a timed loading bar while the scene named in the static LevelToLoad loads in the
 * background with activation held back. The counter rises by 1 every 0.05 seconds. At 98 (about
 * 4.9 seconds) it is pinned to 100, and on the next frame the scene is allowed to activate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
	public static string LevelToLoad;
	public AsyncOperation AsynObj;
	public int RandomNumForLoad;
	public int TempInt;
	public Image LoadingImage;
	public Text Percenttext;
	public bool TempBool;
	// Use this for initialization
	void Start () {
		TempBool=true;
		RandomNumForLoad=0;
		TempInt=0;
	       // Falls back to "Level1" when no selection script has set a name.
	       if (LevelToLoad == null) {
			LevelToLoad="Level1";
		}
		AsynObj=Application.LoadLevelAsync(LevelToLoad);
		AsynObj.allowSceneActivation=false;		
		InvokeRepeating("FillImage",0f,0.05f);
	}
	void FillImage()
	{
		RandomNumForLoad++;
	}
	void LoadLevel()
	{
		AsynObj.allowSceneActivation=true;
	}
	// Update is called once per frame
	void Update () {

		Percenttext.text=RandomNumForLoad.ToString()+"%";
		LoadingImage.gameObject.GetComponent<Image>().fillAmount=RandomNumForLoad*0.01f;
		// This check runs before the cap below. A counter forced to 100 in one frame releases the
		// scene on the next frame, and TempBool stops that from happening twice.
		if(RandomNumForLoad==100&&TempBool)
		{
			LoadLevel();
			TempBool=false;
		}
		if(RandomNumForLoad>=98)
		{
			CancelInvoke("FillImage");
			RandomNumForLoad=100;
		}
	}
}

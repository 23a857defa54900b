/*
 * Shows a level-up popup whose background scales in from zero with an elastic ease over one
 * second. At 1.1 seconds the stored level-up count and the OK button appear. Pressing "ok" adds
 * 1000 to "TotalScore", increments "LevelUpCount", hides the check mark, and closes the popup 0.4
 * seconds later.
 */
using UnityEngine;

public class LevelUpScript : MonoBehaviour {
	public GameObject LevelUpObj;
	public GameObject RightMark;
	public GameObject OkBtn;
	public GameObject BgImg;
	public UnityEngine.UI.Text LevelUpNum;
	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("LevelUpCount")) {
						PlayerPrefs.SetInt ("LevelUpCount", 1);
				}
		iTween.ScaleFrom(BgImg.gameObject,iTween.Hash("x", 0f,"y",0,"time",1, "easeType", iTween.EaseType.easeOutElastic));
		Invoke ("MakeBtnsTrue", 1.1f);
	}
	void MakeBtnsTrue()
	{
		// The label shows the count before "ok" increments it, so the first popup shows 1.
		LevelUpNum.text=PlayerPrefs.GetInt("LevelUpCount").ToString();
		OkBtn.gameObject.SetActive (true);
		LevelUpNum.gameObject.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void ButtonActions(string Btn)
	{
		if (Btn == "ok") {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1000);
						PlayerPrefs.SetInt ("LevelUpCount", PlayerPrefs.GetInt ("LevelUpCount") + 1);
						RightMark.gameObject.SetActive (false);
						Invoke ("MakeThisFalse", 0.4f);
				}
	}
	void MakeThisFalse()
	{
		LevelUpObj.gameObject.SetActive (false);
	}
}

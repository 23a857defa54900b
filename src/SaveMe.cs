using UnityEngine;

public class SaveMe : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ButtonActions(string ClickedBtn)
	{
		if(ClickedBtn=="VideoBtn")
		{
			// The reward type is passed on and the rest of the revive is left to the ad config's
			// handler.
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.fullhealthresume);
			Debug.Log ("WatchVideo");
		}
		if (ClickedBtn=="Close")
		{
			Debug.Log ("Close");
			// Closing the offer goes straight to the LevelFail scene.
			Application.LoadLevel("LevelFail");
		}
		
	}
}

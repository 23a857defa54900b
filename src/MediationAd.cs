using UnityEngine;

public class MediationAd : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
	
    }

    void RequestMEdiationAd()
    {
     
    }
	
    // Update is called once per frame
    void Update()
    {
  
	
    }

    /// <summary>
    /// Buttons pass their name. Only "MediationAd" requests a rewarded coin video, and any other
    /// name does nothing.
    /// </summary>
    public void ButtonActions(string ClickedBtn)
    {
        if (ClickedBtn == "MediationAd")
        {
            Debug.Log("ShowAd");
            GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
        }
    }

}

/*
 * Switches a set of on-screen controls and tutorial pop-ups on and off for Level1. ShowMap and
 * ShowingThrowIcon each recentre the touch object and hide the whole control set through
 * MakeAllInvisible. They then turn on the dim layer, one pop-up, its arrow and the item it points
 * at. On "Back", ButtonActions closes whichever of the two known pop-ups is open and brings the
 * controls back with MakeAllVisible.
 */
using UnityEngine;
using UnityEngine.UI;


public class PopUpManager : MonoBehaviour {

	public GameObject LiftImg;
	public GameObject ThrowImg;
	public GameObject kickBtn;
	public GameObject PunchBtn;
	public GameObject HealthImg;
	public GameObject JumpImg;
	public GameObject MoveImg;
	public GameObject BlackImg;
	public GameObject MapObj;

	public GameObject Level1PopUp1;
	public GameObject Level1PopUp2;
	public GameObject Level1PopUp3;
	public GameObject Level1PopUp4;
	
	public GameObject Level1Arrow1;
	public GameObject Level1Arrow2;
	public GameObject Level1Arrow3;

	public GameObject MapObj1;
	public GameObject DestObj;

	public GameObject TouchObj;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	//Starts
	//Level1
	void ShowMap()
	{
		TouchObj.gameObject.SendMessage("MakeCentre");
		MakeAllInvisible();
		// MakeAllInvisible also turns BlackImg off, so this line has to come after that call to
		// get the dim layer back.
		BlackImg.gameObject.SetActive(true);
		Level1PopUp4.gameObject.SetActive(true);
		Level1Arrow3.gameObject.SetActive(true);
		MapObj1.gameObject.SetActive(true);
		DestObj.gameObject.SetActive(true);
	}
	void ShowingThrowIcon()
	{
		TouchObj.gameObject.SendMessage("MakeCentre");
		MakeAllInvisible();
		BlackImg.gameObject.SetActive(true);
		Level1PopUp3.gameObject.SetActive(true);
		Level1Arrow2.gameObject.SetActive(true);
		ThrowImg.gameObject.SetActive(true);
	}
	//Level1
	//Ends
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
	public void ButtonActions (string ClickedButton)
	{
		// Both checks below run in turn, so a single Back can close both pop-ups if both are
		// active.
		if(ClickedButton == "Back" && Application.loadedLevelName == "Level1")
		{
			if(Level1PopUp1.activeInHierarchy)
			{
				Debug.Log("close");
				Level1PopUp1.gameObject.SetActive(false);
				// MakeAllVisible turns MapObj and BlackImg on as well, which is why the next two
				// lines turn them off again.
				MakeAllVisible();
				MapObj.gameObject.SetActive(false);
				BlackImg.gameObject.SetActive(false);
			}
			if(Level1PopUp4.activeInHierarchy)
			{
				Level1PopUp4.gameObject.SetActive(false);
				Level1Arrow3.gameObject.SetActive(false);
				MakeAllVisible();
				BlackImg.gameObject.SetActive(false);
				// Stores 7 under ShowingLiftIcon in PlayerPrefs once the map pop-up is closed.
				PlayerPrefs.SetInt("ShowingLiftIcon",7);
			}
		}
		if(ClickedButton == string.Empty)
		{
			
		}
	}
}

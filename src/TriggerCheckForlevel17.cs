/*
 * Fails the level when an object whose root is named "Enemy" enters this trigger. Only the first
 * such entry counts: it hides the HUD, map and helicopter, shows the camera and explosion, and
 * loads the LevelFail scene 2.05 s later.
 */
using UnityEngine;
using UnityEngine.UI;
public class TriggerCheckForlevel17 : MonoBehaviour 
{
	public GameObject Camera;
	public GameObject Explosion;
	public GameObject HudObj;
	public GameObject MapObj;
	public GameObject Helicopter;
	
	public bool TempBool;
	// Use this for initialization
	void Start () 
	{
		TempBool = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter(Collider Coll)
	{
		if(Coll.gameObject.transform.root.name == "Enemy" )
		{
			if( TempBool == true )
			{
				if( HudObj )
				{
					// The joystick input vector is zeroed and the joystick image recentred before
					// the HUD is hidden, so the stored input does not keep its last value.
					NewTouch.InputVector = Vector3.zero;
					NewTouch.joystickImage.rectTransform.anchoredPosition = Vector3.zero;
					HudObj.gameObject.SetActive(false);
				}
				Camera.gameObject.SetActive(true);
				Explosion.gameObject.SetActive(true);
				if( HudObj ) HudObj.gameObject.SetActive(false);
				MapObj.gameObject.SetActive(false);
				Helicopter.gameObject.SetActive(false);
				
				Debug.Log("CallLevelfail");
				Invoke("CallLevelFail",2.05f);
				TempBool = false;
			}
		}
	}
	
	void CallLevelFail()
	{
		Application.LoadLevel("LevelFail");
	}
}

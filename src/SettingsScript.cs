/*
 * Runs the settings screen with two on/off switches, one for music and one for sound effects,
 * whose state lives in PlayerPrefs as 1 or 0 under MusicBool and SoundBool. Every frame, Update
 * moves each switch image to the position that matches the stored value. SettingsButtonAction
 * flips a stored value when its button is pressed. The bool fields of the same names are not the
 * settings; they are short locks that block a second flip for 0.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsScript : MonoBehaviour {

	public Image MusicBtn;
	public Image SoundBtn;

	public bool SoundBool;
	public bool MusicBool;

	public GameObject SoundObj;
	public AudioClip BgSound;

	// Use this for initialization
	void Start () {

		SoundBool = true;
		MusicBool = true;
	
	}
	
	// Update is called once per frame
	void Update () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so before anything is stored both
		// switches show off and the music clip is cleared.
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			SoundBtn.transform.localPosition = new Vector3(-198f,-173f,0f);
		}
		if(PlayerPrefs.GetInt("SoundBool")==0)
		{
			SoundBtn.transform.localPosition = new Vector3(-138.4f,-173f,0f);
		}
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			MusicBtn.transform.localPosition = new Vector3(187.7f,-173f,0f);
		}
		if(PlayerPrefs.GetInt("MusicBool")==0)
		{
			SoundObj.gameObject.GetComponent<AudioSource>().clip =  null;
			MusicBtn.transform.localPosition = new Vector3(245.7f,-173f,0f);
		}
	}

	public void SettingsButtonAction(string Button)
	{
		if(Button=="MusicBtn")
		{
			// The click plays only when the stored music value is 1, and that value is read before
			// the toggle below changes it.
			if(PlayerPrefs.GetInt("MusicBool")==1)
			{
				SoundController.Static.PlayClickSound();
			}
			// Clearing MusicBool here stops the next check, which now sees the stored 1, from
			// turning music straight back off in the same call; MakeMusicTrue lifts the lock 0.5
			// seconds later.
			if(PlayerPrefs.GetInt("MusicBool")==0 && MusicBool)
			{

				SoundObj.gameObject.GetComponent<AudioSource>().clip = BgSound;
				SoundObj.gameObject.GetComponent<AudioSource>().Play();
				Debug.Log("On");
				PlayerPrefs.SetInt("MusicBool",1);
				MusicBool = false;

				Invoke("MakeMusicTrue", 0.5f);

				MusicBtn.transform.localPosition = new Vector3(187.7f,-173f,0f);
			}

			if(PlayerPrefs.GetInt("MusicBool")==1 && MusicBool)
			{
				Debug.Log("Off");
				PlayerPrefs.SetInt("MusicBool",0);
				MusicBool = false;

				Invoke("MakeMusicTrue", 0.5f);

				MusicBtn.transform.localPosition = new Vector3(245.7f,-173f,0f);
			}
		}
		if(Button=="SoundBtn")
		{
			if(PlayerPrefs.GetInt("MusicBool")==1)
			{
				SoundController.Static.PlayClickSound();
			}
			if(PlayerPrefs.GetInt("SoundBool")==0 && SoundBool)
			{
				Debug.Log("Off");
				PlayerPrefs.SetInt("SoundBool",1);
				SoundBool = false;

				Invoke("MakeSoundTrue", 0.5f);

				SoundBtn.transform.localPosition = new Vector3(-198f,-173f,0f);
			}
			if(PlayerPrefs.GetInt("SoundBool")==1 && SoundBool)
			{
				Debug.Log("On");
				PlayerPrefs.SetInt("SoundBool",0);
				SoundBool = false;

				Invoke("MakeSoundTrue", 0.5f);

				SoundBtn.transform.localPosition = new Vector3(-138.4f,-173f,0f);
			}
		}
		if(Button=="BackBtn")
		{
			if(PlayerPrefs.GetInt("MusicBool")==1)
			{
				SoundController.Static.PlayClickSound();
			}
			Application.LoadLevel("Menu");
		}
	}
	void MakeMusicTrue()
	{
		MusicBool = true;
	}
	void MakeSoundTrue()
	{
		SoundBool = true;
	}
}

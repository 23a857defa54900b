/*
 * Plays the game's music and sound effects through the AudioSource components on its own object,
 * and other scripts reach it through the static Static field. Source 0 carries the background
 * track and source 1 plays every effect with PlayOneShot, so effects can overlap one another
 * without cutting the music. Awake picks the start-up order for the music. Each effect method
 * reads the stored SoundBool value before making any sound, so a changed setting takes effect on
 * the next call.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public AudioClip clickSound;
	public AudioClip CarCatchFireSound;
	public AudioClip CarExplosionSound;
	public AudioClip CarHitSound;
	public AudioClip DestEnabledSoun;
	public AudioClip HealthCollectedSoundd;
	public AudioClip keyAppearSound;
	public AudioClip KeyollectedSound;
	public AudioClip KickSound;
	public AudioClip PunchSound;
	public AudioClip JumpSound;
	public AudioClip JumpSound1;
	public AudioClip BgSound;
	public AudioClip RunSound;
	public AudioClip Star1;
	public AudioClip Star2;
	public AudioClip Star3;
	public AudioClip FinalLC;
	public AudioClip MenuHitSound;
	public AudioClip EnemyHurt;
	public AudioClip EnemyDie;
	public AudioClip MalePlayerHitSound;
	public AudioClip FeMalePlayerHitSound;
	public AudioClip RoboPlayerHitSound;
	public AudioClip CharSelCamMove;
	public AudioClip WeaponSwing;
	public AudioClip ActionSound;

	/// <summary>
	/// Set to whichever instance ran Awake last; other scripts call the effect methods through
	/// SoundController.Static.
	/// </summary>
	public static SoundController Static;
	
	/// <summary>
	/// Filled from GetComponents in Awake. The object needs at least two AudioSource components,
	/// since index 0 is used for music and index 1 for effects.
	/// </summary>
	public AudioSource[] audioSources;

	public GameObject BgSoundsObj;

	/// <summary>
	/// When set, Awake plays ActionSound first and starts the background track a second later
	/// instead of at once.
	/// </summary>
	public bool IsAsstLevel;

	public AudioClip BossPopUp1;
	public AudioClip FirstAssistantPopup1;
	public AudioClip BigMAnMsg1;
	public AudioClip FirstAssistantPopup2;
	public AudioClip BossPopUp2;
	public AudioClip SecondAssistantPopup1;
	public AudioClip BigMAnMsg2;
	public AudioClip ThirdAssistantPopup1;
	public AudioClip BigMAnMsg3;
	public AudioClip FourthAssistantPopup1;
	public AudioClip BigMAnMsg4;
	public AudioClip BossPopUp3;
	public AudioClip Kidnap1;
	public AudioClip kidnap2;

	
	/// <summary>
	/// Awake runs before the Start methods of scene objects, so Static and audioSources are set
	/// before those scripts can call in.
	/// </summary>
	void Awake()
	{
		Static = this;
		// Sources are read in component order, so which source plays the music depends on the
		// order of the AudioSource components on this object.
		audioSources = GetComponents<AudioSource>();


		if(IsAsstLevel)
		{
			PlayActionSound();
			Invoke("PlayBg",1.0f);
		}
		if(!IsAsstLevel)
		{
			// Music starts only if the stored MusicBool is 1 and a BgSound clip is assigned; a
			// missing key reads as 0 and leaves the music off.
			if(PlayerPrefs.GetInt("MusicBool")==1 && BgSound!=null)
			{
				audioSources[0].clip = BgSound;
				audioSources[0].Play();
			}
		}

	}
	/// <summary>
	/// Called by the one-second Invoke in Awake, and repeats the same music check at that later
	/// time.
	/// </summary>
	void PlayBg()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1 && BgSound!=null)
		{
			audioSources[0].clip = BgSound;
			audioSources[0].Play();
		}
	}
	
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Pattern for every effect method below: nothing plays unless the stored SoundBool is exactly
	/// 1, so any other value, including an absent key, mutes effects.
	/// </summary>
	public void PlayClickSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			// PlayOneShot leaves the source's own clip alone, so effects never replace the music
			// clip set on source 0 and can stack on source 1.
			audioSources[1].PlayOneShot(clickSound);
		}
	}
	public void PlayCarCatchFireSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(CarCatchFireSound);
		}
	}
	public void PlayCarExplosionSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(CarExplosionSound);
		}
	}
	public void PlayCarHitSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(CarHitSound);
		}
	}
	public void PlayDestEnabledSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(DestEnabledSoun);
		}
	}
	public void PlayHealthCollectedSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(HealthCollectedSoundd);
		}
	}
	public void PlaykeyAppearSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(keyAppearSound);
		}
	}
	public void PlayKeyollectedSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(KeyollectedSound);
		}
	}
	public void PlayKickSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(KickSound);
		}
	}
	public void PlayPunchSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(PunchSound);
		}
	}
	/// <summary>
	/// Chooses between two jump clips by the stored SelectedChar value: 3 and 9 get JumpSound1, and
	/// every other value, including 0 for an unset key, gets JumpSound.
	/// </summary>
	public void PlayJumpSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			if(PlayerPrefs.GetInt("SelectedChar")==3)
			{
				audioSources[1].PlayOneShot(JumpSound1);
			}
			else if(PlayerPrefs.GetInt("SelectedChar")==9)
			{
				audioSources[1].PlayOneShot(JumpSound1);
			}
			else
			{
				audioSources[1].PlayOneShot(JumpSound);
			}
		}
	}
	public void PlayRunSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(RunSound);
		}
	}
	public void PlayStar1()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(Star1);
		}
	}
	public void PlayStar2()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(Star2);
		}
	}
	public void PlayStar3()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(Star3);
		}
	}
	public void PlayFinalLc()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(FinalLC);
		}
	}
	public void PlaymenuHitSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(MenuHitSound);
		}
	}
	public void PlayEnemyHurtSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(EnemyHurt);
		}
	}
	public void PlayEnemyDieSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(EnemyDie);
		}
	}
	public void MalePlayerHitSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(MalePlayerHitSound);
		}
	}
	public void FeMalePlayerHitSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(FeMalePlayerHitSound);
		}
	}
	public void RoboPlayerHitSund()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(RoboPlayerHitSound);
		}
	}
	public void CharSelCam()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(CharSelCamMove);
		}
	}
	public void WeaponSwig()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(WeaponSwing);
		}
	}
	/// <summary>
	/// Also called by Awake at start-up when IsAsstLevel is set, before the background music
	/// begins.
	/// </summary>
	public void PlayActionSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(ActionSound);
		}
	}
	





	/// <summary>
	/// Each message method from here on plays its one assigned clip on the effects source under the
	/// same SoundBool check.
	/// </summary>
	public void BossPopUp1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BossPopUp1);
		}
	}

	public void BossPopUp2Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BossPopUp2);
		}
	}

	public void BossPopUp3Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BossPopUp3);
		}
	}

	public void BigMAnMsg1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BigMAnMsg1);
		}
	}

	public void BigMAnMsg2Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BigMAnMsg2);
		}
	}

	public void BigMAnMsg3Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BigMAnMsg3);
		}
	}

	public void BigMAnMsg4Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(BigMAnMsg4);
		}
	}

	public void FirstAsstMsg1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(FirstAssistantPopup1);
		}
	}

	public void FirstAsstMsg2Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(FirstAssistantPopup2);
		}
	}

	public void SecondAsstMsg1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(SecondAssistantPopup1);
		}
	}

	public void ThirdAsstMsg1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(ThirdAssistantPopup1);
		}
	}

	public void FourthAsstMsg1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(FourthAssistantPopup1);
		}
	}

	public void Kidnap1Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(Kidnap1);
		}
	}

	public void Kidnap2Sound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audioSources[1].PlayOneShot(kidnap2);
		}
	}








}

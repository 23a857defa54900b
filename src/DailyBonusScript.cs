/*
 * Decides once per scene load whether the player gets a daily login reward, pays it straight into
 * PlayerPrefs, and switches between the bonus panel and the main menu. Start calls GiveDailyBonus,
 * which turns today's UTC date into a day offset from a stored anchor day and compares it with the
 * offset saved at the last grant to continue the streak, restart it or do nothing. A grant adds
 * score or unlocks the selected character's next locked item, depending on the streak day, then
 * stores the offset expected next time. The claim button reaches DailyFunction, which ticks the
 * day's mark and, after a delay, has ClaimBtnAction hide the panel and hand control back to the
 * menu. All streak state lives in PlayerPrefs keys, so it survives restarts, and a missing key
 * reads as 0.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Runs the daily login check once per scene start: it works out whether today continues the
/// streak, grants that day's reward at once, and shows or hides the bonus panel. Granting it
/// records today so that later launches on the same day skip the panel and pay nothing again.
/// </summary>
public class DailyBonusScript : MonoBehaviour {
	/// <summary>
	/// Root of the bonus panel. It is activated on a day that pays a reward, and deactivated when
	/// nothing is due or when ClaimBtnAction runs after the claim delay.
	/// </summary>
	public GameObject DailyBonusObj;
	/// <summary>
	/// Must carry both an Animator and a MenuScript component, because every path switches them
	/// with GetComponent and uses the result without a check. Both are off while the panel is up
	/// and back on once it hides.
	/// </summary>
	public GameObject MenuObj;
	public int differentDate;
	/// <summary>
	/// Filled in Start with the stored Previousvalue plus one. Example: right after the first
	/// grant, Previousvalue is 1, so this becomes 2.
	/// </summary>
	public int HowManyDays;
	public Text DayilyBonusText;
	/// <summary>
	/// Captured once when the component is created, in UTC. Day and month therefore follow the UTC
	/// calendar rather than local time, and a session that runs past midnight keeps the earlier
	/// date.
	/// </summary>
	private DateTime currentdate = DateTime.UtcNow;
	/// <summary>
	/// Only its x position changes, to line up with the granted day; y stays at -200 in every
	/// branch.
	/// </summary>
	public GameObject TodayClaimBtn;
	public GameObject RightMarkObj;
	public GameObject Day7Img;
	public GameObject Day7Img1;
	/// <summary>
	/// One tile per streak day. The granted day's tile is moved last among its siblings. Day7 also
	/// serves every count above 7.
	/// </summary>
	public RectTransform Day1,Day2,Day3,Day4,Day5,Day6,Day7;
	/// <summary>
	/// Tick marks driven by DailyFunction. For day N it turns RightN on and the marks of earlier
	/// days off.
	/// </summary>
	public GameObject Right1, Right2,Right3,Right4,Right5,Right6,Right7;
	/// <summary>
	/// Set only on a bonus day, before the reward is chosen.
	/// </summary>
	public Text DayText;

	/// <summary>
	/// Initializes the ads SDK only when it is not initialized yet, so loading this scene again
	/// does not start it a second time.
	/// </summary>
	void Awake(){
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		}
	}

	void Start () 
	{
		// Order matters here. HowManyDays shows the stored "Previousvalue" plus one after
		// GiveDailyBonus, which on a bonus day has already recorded today.
		GiveDailyBonus ();
		HowManyDays = PlayerPrefs.GetInt ("Previousvalue") + 1;
	}

	void Update () 
	{

	}

	/// <summary>
	/// The streak is measured against an anchor day of the month stored in "TotalDays".
	/// "DifferentDate" is today's day minus that anchor, plus "ValueToAdd" carried over from
	/// earlier months, and a claim stores "Previousvalue" =
	/// DifferentDate + 1. The next visit continues the streak only when DifferentDate equals
	/// Previousvalue again. Example: first run on the 10th sets the anchor to 10, so DifferentDate
	/// is 0 and Previousvalue is 0, a match. The claim stores 1. On the 11th DifferentDate is 1, a
	/// match again. On the 13th it is 3, which is greater than 2, so the streak resets.
	/// </summary>
	void GiveDailyBonus()
	{
		// Today's month number (1–12).
		int monthNumber = currentdate.Month;

		// "TempForMonth" stays 0 until the first bonus is recorded. Until then every launch re-seeds the
		// stored month and copies "Previousvalue" into "ValueToAdd".
		if (PlayerPrefs.GetInt ("TempForMonth") == 0) 
		{
			Debug.Log ("FirstMonth");
			// Re-seeding the month on every launch before the first grant keeps the rollover
			// checks below from firing on a stale month.
			PlayerPrefs.SetInt ("MonthNumber", monthNumber);
			// Before any grant Previousvalue is 0 as well, so ValueToAdd starts at 0 and the
			// offset is simply today minus the anchor day.
			PlayerPrefs.SetInt ("ValueToAdd", PlayerPrefs.GetInt ("Previousvalue"));
		}

		// The stored month is larger than today's month, as after December rolls over to January.
		// That is a later month too, so "ValueToAdd" is carried over as below.
		if (PlayerPrefs.GetInt ("MonthNumber") > monthNumber) 
		{
			Debug.Log ("Dec Month");
			// Adding TotalDays - 1 makes the 1st of the new month cancel against the anchor. On
			// day 1, DifferentDate = 1 - TotalDays + Previousvalue + TotalDays - 1 =
			// Previousvalue, which counts as consecutive. Example: with anchor 10 and a last grant
			// on the 31st, Previousvalue is 22, ValueToAdd becomes 31, and the 1st gives 1 - 10 +
			// 31 = 22, a match.
			PlayerPrefs.SetInt ("ValueToAdd", PlayerPrefs.GetInt ("Previousvalue") +(PlayerPrefs.GetInt("TotalDays")-1));
			// Storing today's month here means the next check sees equal months and cannot add the
			// carry a second time in the same run. Later launches in the same month skip both
			// checks.
			PlayerPrefs.SetInt ("MonthNumber", monthNumber);
		}

		// An ordinary month change within a year takes the same carry. On day d of the new month
		// the offset works out to Previousvalue + d - 1, so only the 1st matches; any later first
		// visit is larger and restarts the streak.
		if (monthNumber > PlayerPrefs.GetInt ("MonthNumber")) 
		{
			Debug.Log ("NextMonth");
			PlayerPrefs.SetInt ("ValueToAdd", PlayerPrefs.GetInt ("Previousvalue") +(PlayerPrefs.GetInt("TotalDays")-1));
			PlayerPrefs.SetInt ("MonthNumber", monthNumber);
		}


		// Day of the month in UTC, from 1 to 31.
		int dayNumber = currentdate.Day;
		Debug.Log ("DayNumber" + dayNumber);

		// A grant stores Previousvalue = DifferentDate + 1, and DifferentDate is at least 0 when a
		// grant happens. So within this script both keys read 0 only before the first grant. Only
		// then does today become the anchor day in TotalDays.
		if(PlayerPrefs.GetInt("DifferentDate")==0 && PlayerPrefs.GetInt("Previousvalue")==0)
		{
			Debug.Log("aaaaaaaaaaaaaa");
			PlayerPrefs.SetInt("TotalDays",(dayNumber));
		}
		// After a month rollover "ValueToAdd" keeps the count going from the last claim, so the
		// first day of the new month matches Previousvalue.
		PlayerPrefs.SetInt("DifferentDate",(dayNumber-PlayerPrefs.GetInt("TotalDays")+PlayerPrefs.GetInt("ValueToAdd")));
		Debug.Log("DifferentDate" + PlayerPrefs.GetInt("DifferentDate"));


		// Equal means today is the offset the last grant expected, or the very first visit, so the
		// streak continues. Example: with Previousvalue 3 and today's offset 3, CurrentDayCount
		// goes from 3 to 4 and Previousvalue later becomes 4.
		if (PlayerPrefs.GetInt ("DifferentDate") == PlayerPrefs.GetInt ("Previousvalue")) 
		{
			Debug.Log ("NotSkippedDay");
			PlayerPrefs.SetInt ("CallTheDailyBonus", 1);
			// Grows without limit while the streak holds. From 8 on, the branches for counts above
			// 7 pay the reward.
			PlayerPrefs.SetInt ("CurrentDayCount",PlayerPrefs.GetInt ("CurrentDayCount") + 1);
		} 

		else if (PlayerPrefs.GetInt ("DifferentDate") > PlayerPrefs.GetInt ("Previousvalue")) 
		{
			// A larger offset means at least one day was missed. Example: Previousvalue 3 with
			// today's offset 5 restarts the count at 1 and pays day one's reward. A smaller
			// offset, such as a second launch on a day already granted (offset 0 against
			// Previousvalue 1), matches neither branch and sets no flag.
			Debug.Log ("GoBackToOneAgainSkippedDay");
			PlayerPrefs.SetInt ("CurrentDayCount",1);
			PlayerPrefs.SetInt ("CallTheDailyBonus", 1);
		}

		// A grant below always clears this key before the method ends, so it is 1 only when one of
		// the two branches above set it in this run. A 0 means nothing is due today, and the menu
		// gets control at once.
		if(PlayerPrefs.GetInt("CallTheDailyBonus")==0)
		{
			Debug.Log ("Dont Call The Bonus Page");
			DailyBonusObj.gameObject.SetActive (false);
			// Turns the menu's animator and MenuScript back on, the same as ClaimBtnAction does
			// after a claim, so both paths leave the menu running.
			MenuObj.gameObject.GetComponent<Animator> ().enabled = true;
			MenuObj.gameObject.GetComponent<MenuScript> ().enabled = true;
		}

		if(PlayerPrefs.GetInt("CallTheDailyBonus")==1)
		{
			// Counts 1 through 7 all show "Day 7". From 8 on the text shows the real count, for
			// example "Day 9".
			if(PlayerPrefs.GetInt("CurrentDayCount")<=7)
			{
				DayText.text="Day 7";
			}
			if(PlayerPrefs.GetInt("CurrentDayCount")>7)
			{
				DayText.text="Day "+PlayerPrefs.GetInt("CurrentDayCount").ToString();
			}
			Debug.Log ("Call The Bonus Page");
			// These two keys are written on every bonus day, whatever the reward, before the
			// day-specific branch runs.
			PlayerPrefs.SetInt("CanSpin",1);
			PlayerPrefs.SetInt("NoOfTimesSpin",0);
			DailyBonusObj.gameObject.SetActive (true);
			// The menu's animator and script stay off until the panel closes, through
			// ClaimBtnAction.
			MenuObj.gameObject.GetComponent<Animator> ().enabled = false;
			MenuObj.gameObject.GetComponent<MenuScript> ().enabled = false;
			//Day1 to be in Last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 1) 
			{
				// Being last among its siblings draws this tile over the other day tiles in the
				// UI.
				Day1.SetAsLastSibling ();
				Debug.Log ("Day1");
				// Day one adds 1000 to the stored TotalScore and unlocks no item.
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1000);

				// The button's x follows the granted day: -456, -308, -154, -6, 140 and 286 for
				// days 1 to 6, then 435 for day 7 and every later day.
				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-456, -200, 0);

			}
			//Day2 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 2)
			{
				Day2.SetAsLastSibling ();
				Debug.Log ("Day2");

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-308, -200, 0);
				// Each per-character block sets the first slot from 1 to 6 whose key is still 0,
				// at most one per grant. Example: if slots 1 and 2 are already 1, slot 3 is set.
				// If all six are 1, the day unlocks nothing. A SelectedChar outside 1 to 9 matches
				// no block and gets no item.
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass6",1);
					}
				}

				// Same first-zero rule for character 2. Only the key prefix changes between
				// blocks, so adding a character means adding another block with its own prefix.
				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass6",1);
					}
				}
			}
			//Day3 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 3)
			{
				// Moving Day3 last draws it over the tile raised on an earlier day.
				Day3.SetAsLastSibling ();
				Debug.Log ("Day3");
				// Day three adds 5000 points and unlocks no item.
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 5000);

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-154, -200, 0);
			}
			//Day4 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 4)
			{
				Day4.SetAsLastSibling ();
				Debug.Log ("Day4");

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-6, -200, 0);
				// Day four unlocks the selected character's first locked hat from slots 1 to 6, by
				// the same first-zero rule as the sunglasses.
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1Hats1")==0)
					{
						PlayerPrefs.SetInt("Player1Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player1Hats2")==0)
					{
						PlayerPrefs.SetInt("Player1Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player1Hats3")==0)
					{
						PlayerPrefs.SetInt("Player1Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player1Hats4")==0)
					{
						PlayerPrefs.SetInt("Player1Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player1Hats5")==0)
					{
						PlayerPrefs.SetInt("Player1Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player1Hats6")==0)
					{
						PlayerPrefs.SetInt("Player1Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2Hats1")==0)
					{
						PlayerPrefs.SetInt("Player2Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player2Hats2")==0)
					{
						PlayerPrefs.SetInt("Player2Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player2Hats3")==0)
					{
						PlayerPrefs.SetInt("Player2Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player2Hats4")==0)
					{
						PlayerPrefs.SetInt("Player2Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player2Hats5")==0)
					{
						PlayerPrefs.SetInt("Player2Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player2Hats6")==0)
					{
						PlayerPrefs.SetInt("Player2Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3Hats1")==0)
					{
						PlayerPrefs.SetInt("Player3Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player3Hats2")==0)
					{
						PlayerPrefs.SetInt("Player3Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player3Hats3")==0)
					{
						PlayerPrefs.SetInt("Player3Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player3Hats4")==0)
					{
						PlayerPrefs.SetInt("Player3Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player3Hats5")==0)
					{
						PlayerPrefs.SetInt("Player3Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player3Hats6")==0)
					{
						PlayerPrefs.SetInt("Player3Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4Hats1")==0)
					{
						PlayerPrefs.SetInt("Player4Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player4Hats2")==0)
					{
						PlayerPrefs.SetInt("Player4Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player4Hats3")==0)
					{
						PlayerPrefs.SetInt("Player4Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player4Hats4")==0)
					{
						PlayerPrefs.SetInt("Player4Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player4Hats5")==0)
					{
						PlayerPrefs.SetInt("Player4Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player4Hats6")==0)
					{
						PlayerPrefs.SetInt("Player4Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5Hats1")==0)
					{
						PlayerPrefs.SetInt("Player5Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player5Hats2")==0)
					{
						PlayerPrefs.SetInt("Player5Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player5Hats3")==0)
					{
						PlayerPrefs.SetInt("Player5Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player5Hats4")==0)
					{
						PlayerPrefs.SetInt("Player5Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player5Hats5")==0)
					{
						PlayerPrefs.SetInt("Player5Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player5Hats6")==0)
					{
						PlayerPrefs.SetInt("Player5Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6Hats1")==0)
					{
						PlayerPrefs.SetInt("Player6Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player6Hats2")==0)
					{
						PlayerPrefs.SetInt("Player6Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player6Hats3")==0)
					{
						PlayerPrefs.SetInt("Player6Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player6Hats4")==0)
					{
						PlayerPrefs.SetInt("Player6Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player6Hats5")==0)
					{
						PlayerPrefs.SetInt("Player6Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player6Hats6")==0)
					{
						PlayerPrefs.SetInt("Player6Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7Hats1")==0)
					{
						PlayerPrefs.SetInt("Player7Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player7Hats2")==0)
					{
						PlayerPrefs.SetInt("Player7Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player7Hats3")==0)
					{
						PlayerPrefs.SetInt("Player7Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player7Hats4")==0)
					{
						PlayerPrefs.SetInt("Player7Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player7Hats5")==0)
					{
						PlayerPrefs.SetInt("Player7Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player7Hats6")==0)
					{
						PlayerPrefs.SetInt("Player7Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8Hats1")==0)
					{
						PlayerPrefs.SetInt("Player8Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player8Hats2")==0)
					{
						PlayerPrefs.SetInt("Player8Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player8Hats3")==0)
					{
						PlayerPrefs.SetInt("Player8Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player8Hats4")==0)
					{
						PlayerPrefs.SetInt("Player8Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player8Hats5")==0)
					{
						PlayerPrefs.SetInt("Player8Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player8Hats6")==0)
					{
						PlayerPrefs.SetInt("Player8Hats6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9Hats1")==0)
					{
						PlayerPrefs.SetInt("Player9Hats1",1);
					}

					else if(PlayerPrefs.GetInt("Player9Hats2")==0)
					{
						PlayerPrefs.SetInt("Player9Hats2",1);
					}

					else if(PlayerPrefs.GetInt("Player9Hats3")==0)
					{
						PlayerPrefs.SetInt("Player9Hats3",1);
					}

					else if(PlayerPrefs.GetInt("Player9Hats4")==0)
					{
						PlayerPrefs.SetInt("Player9Hats4",1);
					}

					else if(PlayerPrefs.GetInt("Player9Hats5")==0)
					{
						PlayerPrefs.SetInt("Player9Hats5",1);
					}

					else if(PlayerPrefs.GetInt("Player9Hats6")==0)
					{
						PlayerPrefs.SetInt("Player9Hats6",1);
					}
				}
			}
			//Day5 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 5)
			{
				Day5.SetAsLastSibling ();
				Debug.Log ("Day5");

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (140, -200, 0);
				// Day five unlocks masks, which have only three slots per character. Once Mask1 to
				// Mask3 are all 1, this day grants no item.
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1Mask1")==0)
					{
						PlayerPrefs.SetInt("Player1Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player1Mask2")==0)
					{
						PlayerPrefs.SetInt("Player1Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player1Mask3")==0)
					{
						PlayerPrefs.SetInt("Player1Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2Mask1")==0)
					{
						PlayerPrefs.SetInt("Player2Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player2Mask2")==0)
					{
						PlayerPrefs.SetInt("Player2Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player2Mask3")==0)
					{
						PlayerPrefs.SetInt("Player2Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3Mask1")==0)
					{
						PlayerPrefs.SetInt("Player3Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player3Mask2")==0)
					{
						PlayerPrefs.SetInt("Player3Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player3Mask3")==0)
					{
						PlayerPrefs.SetInt("Player3Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4Mask1")==0)
					{
						PlayerPrefs.SetInt("Player4Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player4Mask2")==0)
					{
						PlayerPrefs.SetInt("Player4Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player4Mask3")==0)
					{
						PlayerPrefs.SetInt("Player4Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5Mask1")==0)
					{
						PlayerPrefs.SetInt("Player5Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player5Mask2")==0)
					{
						PlayerPrefs.SetInt("Player5Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player5Mask3")==0)
					{
						PlayerPrefs.SetInt("Player5Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6Mask1")==0)
					{
						PlayerPrefs.SetInt("Player6Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player6Mask2")==0)
					{
						PlayerPrefs.SetInt("Player6Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player6Mask3")==0)
					{
						PlayerPrefs.SetInt("Player6Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7Mask1")==0)
					{
						PlayerPrefs.SetInt("Player7Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player7Mask2")==0)
					{
						PlayerPrefs.SetInt("Player7Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player7Mask3")==0)
					{
						PlayerPrefs.SetInt("Player7Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8Mask1")==0)
					{
						PlayerPrefs.SetInt("Player8Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player8Mask2")==0)
					{
						PlayerPrefs.SetInt("Player8Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player8Mask3")==0)
					{
						PlayerPrefs.SetInt("Player8Mask3",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9Mask1")==0)
					{
						PlayerPrefs.SetInt("Player9Mask1",1);
					}

					else if(PlayerPrefs.GetInt("Player9Mask2")==0)
					{
						PlayerPrefs.SetInt("Player9Mask2",1);
					}

					else if(PlayerPrefs.GetInt("Player9Mask3")==0)
					{
						PlayerPrefs.SetInt("Player9Mask3",1);
					}
				}

			}
			//Day6 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 6)
			{
				Day6.SetAsLastSibling ();
				Debug.Log ("Day6");
				// Day six adds 10000 points and also unlocks a sunglasses slot by the same rule as
				// day two, so one full streak can unlock two pairs.
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 10000);

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (286, -200, 0);
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player1SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player1SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player2SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player2SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player3SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player3SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player4SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player4SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player5SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player5SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player6SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player6SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player7SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player7SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player8SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player8SunGlass6",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9SunGlass1")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass1",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass2")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass2",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass3")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass3",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass4")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass4",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass5")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass5",1);
					}

					else if(PlayerPrefs.GetInt("Player9SunGlass6")==0)
					{
						PlayerPrefs.SetInt("Player9SunGlass6",1);
					}
				}
			}
			//Day7 to be in last
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 7)
			{
				// The day-seven tile is also the one raised for every count above 7.
				Day7.SetAsLastSibling ();
				Debug.Log ("Day7");

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (435, -200, 0);
				// Day seven unlocks the first locked weapon among five slots per character.
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon5",1);
					}
				}
			}
			// Every day past the seventh repeats the day-seven weapon reward, tile and button
			// position. A long streak can unlock all five weapons, after which these days unlock
			// no further weapon.
			if (PlayerPrefs.GetInt ("CurrentDayCount") > 7)
			{
				Day7.SetAsLastSibling ();
				Debug.Log ("Day>7");

				TodayClaimBtn.gameObject.GetComponent<RectTransform> ().localPosition = new Vector3 (435, -200, 0);
				if(PlayerPrefs.GetInt("SelectedChar")==1)
				{
					if(PlayerPrefs.GetInt("Player1Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player1Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player1Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==2)
				{
					if(PlayerPrefs.GetInt("Player2Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player2Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player2Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==3)
				{
					if(PlayerPrefs.GetInt("Player3Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player3Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player3Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==4)
				{
					if(PlayerPrefs.GetInt("Player4Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player4Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player4Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==5)
				{
					if(PlayerPrefs.GetInt("Player5Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player5Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player5Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==6)
				{
					if(PlayerPrefs.GetInt("Player6Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player6Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player6Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==7)
				{
					if(PlayerPrefs.GetInt("Player7Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player7Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player7Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==8)
				{
					if(PlayerPrefs.GetInt("Player8Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player8Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player8Weapon5",1);
					}
				}

				if(PlayerPrefs.GetInt("SelectedChar")==9)
				{
					if(PlayerPrefs.GetInt("Player9Weapon1")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon1",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon2")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon2",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon3")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon3",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon4")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon4",1);
					}

					else if(PlayerPrefs.GetInt("Player9Weapon5")==0)
					{
						PlayerPrefs.SetInt("Player9Weapon5",1);
					}
				}
			}

			// Set on every bonus day, together with CanSpin, whatever the reward was.
			PlayerPrefs.SetInt ("CanPlayDailyChallenge", 1);
			// Today is recorded with its reward, as a claim records it, so a relaunch before the
			// claim neither counts the day again nor pays it twice.
			PlayerPrefs.SetInt ("Previousvalue", 1 + PlayerPrefs.GetInt ("DifferentDate"));
			// Marks the first grant as done, so later launches stop re-seeding MonthNumber and
			// ValueToAdd at the top of this method.
			PlayerPrefs.SetInt ("TempForMonth", 1);
			// Clearing the flag here means the next launch sees 1 only if its own streak check
			// sets it again.
			PlayerPrefs.SetInt ("CallTheDailyBonus", 0);

			Debug.Log ("Call The Bonus Page");
		}

		Debug.Log ("PReviousValue"+PlayerPrefs.GetInt ("Previousvalue"));
		Debug.Log ("MonthNumberPlayerPrefs" + PlayerPrefs.GetInt ("MonthNumber"));

	}

	/// <summary>
	/// Button handler that takes a string tag. Only "ClaimBtn" has any effect, and any other value
	/// is ignored. The reward was already paid in GiveDailyBonus, so this handler only shows the
	/// tick and schedules the panel to close.
	/// </summary>
	public void DailyFunction(string Button)
	{
		if (Button == "ClaimBtn") 
		{
			SoundController.Static.PlayClickSound ();
			Debug.Log (PlayerPrefs.GetInt ("CurrentDayCount"));

			// Container of the tick marks. It stays active for the rest of the panel's life in
			// this scene.
			RightMarkObj.gameObject.SetActive (true);

			// For day N the marks of days 1 to N-1 are turned off and RightN is turned on, so only
			// the current day's mark shows among the earlier ones. Marks of later days are left as
			// they are.
			if (PlayerPrefs.GetInt ("CurrentDayCount") == 1)
			{
				Right1.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 2)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 3)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 4)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (false);
				Right4.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 5)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (false);
				Right4.gameObject.SetActive (false);
				Right5.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 6)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (false);
				Right4.gameObject.SetActive (false);
				Right5.gameObject.SetActive (false);
				Right6.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CurrentDayCount") == 7)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (false);
				Right4.gameObject.SetActive (false);
				Right5.gameObject.SetActive (false);
				Right6.gameObject.SetActive (false);
				Right7.gameObject.SetActive (true);
			}

			// Counts above 7 show the day-seven mark, matching the tile and button position
			// GiveDailyBonus used.
			if (PlayerPrefs.GetInt ("CurrentDayCount") > 7)
			{
				Right1.gameObject.SetActive (false);
				Right2.gameObject.SetActive (false);
				Right3.gameObject.SetActive (false);
				Right4.gameObject.SetActive (false);
				Right5.gameObject.SetActive (false);
				Right6.gameObject.SetActive (false);
				Right7.gameObject.SetActive (true);
			}

			// Invoke finds the method by its name string, so renaming ClaimBtnAction means
			// changing this string too. The 1.8 second delay keeps the tick visible before the
			// panel closes. A second press before then schedules another call, which repeats the
			// same writes.
			Invoke ("ClaimBtnAction",1.8f);
		}

	}

	/// <summary>
	/// Hides the panel and gives the menu its animator and script back. It then writes the same
	/// three keys GiveDailyBonus wrote for this day. Within this script DifferentDate is written
	/// only in GiveDailyBonus, so these writes store the values already there.
	/// </summary>
	void ClaimBtnAction()
	{
		DailyBonusObj.gameObject.SetActive (false);
		MenuObj.gameObject.GetComponent<Animator> ().enabled = true;
		MenuObj.gameObject.GetComponent<MenuScript> ().enabled = true;

		// Previousvalue again becomes today's offset plus one, the offset that the next day must
		// match to continue the streak.
		PlayerPrefs.SetInt ("Previousvalue", 1 + PlayerPrefs.GetInt ("DifferentDate"));
		PlayerPrefs.SetInt ("TempForMonth", 1);
		PlayerPrefs.SetInt ("CallTheDailyBonus", 0);
	}
}

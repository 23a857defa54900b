/*
 * Plays a timed slideshow of eight images with captions, then shows a continue button. Each stage
 * runs its ImageNFunction once a second through InvokeRepeating, and that function shows its image
 * and raises its counter. Update watches the counters; when one reaches its limit, it cancels that
 * repeat, fades the black overlay in, fades it out 1.1 seconds later and starts the next stage 1.2
 * seconds later. The TempBool flags make each hand-over fire only once. Skip and NextPage both
 * leave for the Loading scene after 1.5 seconds.
 */
using UnityEngine;

public class StoryManager : MonoBehaviour {

	public GameObject BlackImage;
	public GameObject Image1;
	public GameObject Image2;
	public GameObject Image3;
	public GameObject Image4;
	public GameObject Image5;
	public GameObject Image6;
	public GameObject Image7;
	public GameObject Image8;

	public GameObject BorderImage;
	public GameObject ContinueBtn;

	/// <summary>
	/// Tick counters, one per image stage, each raised by its ImageNFunction. Start resets
	/// TempCount1 to 0, while the others begin from their serialized values.
	/// </summary>
	public int TempCount1;
	public int TempCount2;
	public int TempCount3;
	public int TempCount4;
	public int TempCount5;
	public int TempCount6;
	public int TempCount7;
	public int TempCount8;

	public bool TempBool1;
	public bool TempBool2;
	public bool TempBool3;
	public bool TempBool4;
	public bool TempBool5;
	public bool TempBool6;
	public bool TempBool7;
	public bool TempBool8;

	public GameObject TextForImage2;
	public GameObject TextForImage3;
	public GameObject TextForImage4;
	public GameObject TextForImage5;
	public GameObject TextForImage6;
	public GameObject TextForImage7;
	public GameObject TextForImage8;

	// Use this for initialization
	void Start () {
		TempCount1 = 0;
		TempBool1 = true;
		TempBool2 = true;
		TempBool3 = true;
		TempBool4 = true;
		TempBool5 = true;
		TempBool6 = true;
		TempBool7 = true;
		TempBool8 = true;
		// Starts with fade value 1, the same value MakeFadeOut sets, before the first image tick.
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",1);
		// The first tick comes after 0.01 seconds and then one comes every second, so TempCount1
		// reaches 8 at about 7.01 seconds.
		InvokeRepeating("Image1Function",0.01f ,1);
	}

	void Image1Function()
	{
		TempCount1 = TempCount1+1;
	}
	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton == "Skip")
		{
			Invoke("CallAd",0.5f);
			Invoke("NextPage1",1.5f);
		}
	}
	void Update () {
		// Limits differ per stage: 8 ticks for stages 1, 5, 7 and 8, and 13 ticks for stages 2, 3,
		// 4 and 6.
		if(TempCount1>=8 && TempBool1)
		{
			CancelInvoke("Image1Function");
			MakeFadeIn();
			// The fade-out at 1.1 seconds lands just before the next stage's first tick at 1.2
			// seconds, and that tick swaps the images.
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image2Function",1.2f ,1);
			TempBool1 = false;
		}
		if(TempCount2>=13 && TempBool2)
		{
			CancelInvoke("Image2Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image3Function",1.2f ,1);
			TempBool2 = false;
		}
		if(TempCount3>=13 && TempBool3)
		{
			CancelInvoke("Image3Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image4Function",1.2f ,1);
			TempBool3 = false;
		}
		if(TempCount4>=13 && TempBool4)
		{
			CancelInvoke("Image4Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image5Function",1.2f ,1);
			TempBool4 = false;
		}
		if(TempCount5>=8 && TempBool5)
		{
			CancelInvoke("Image5Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image6Function",1.2f ,1);
			TempBool5 = false;
		}
		if(TempCount6>=13 && TempBool6)
		{
			CancelInvoke("Image6Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image7Function",1.2f ,1);
			TempBool6 = false;
		}
		if(TempCount7>=8 && TempBool7)
		{
			CancelInvoke("Image7Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image8Function",1.2f ,1);
			TempBool7 = false;
		}
		// The last stage only reveals ContinueBtn and starts no further stage.
		if(TempCount8>=8 && TempBool8)
		{
			ContinueBtn.gameObject.SetActive(true);
			TempBool8 = false;
		}
	}
	/// <summary>
	/// Every tick repeats the same SetActive calls, so only the first tick of a stage changes what
	/// is on screen.
	/// </summary>
	void Image2Function()
	{
		BorderImage.gameObject.SetActive(true);
		TempCount2 = TempCount2+1;
		Image1.gameObject.SetActive(false);
		Image2.gameObject.SetActive(true);
		TextForImage2.gameObject.SetActive(true);
	}
	void Image3Function()
	{
		TempCount3 = TempCount3+1;
		Image2.gameObject.SetActive(false);
		Image3.gameObject.SetActive(true);
		TextForImage2.gameObject.SetActive(false);
		TextForImage3.gameObject.SetActive(true);
	}
	void Image4Function()
	{
		TempCount4 = TempCount4+1;
		Image3.gameObject.SetActive(false);
		Image4.gameObject.SetActive(true);
		TextForImage3.gameObject.SetActive(false);
		TextForImage4.gameObject.SetActive(true);
	}
	void Image5Function()
	{
		TempCount5 = TempCount5+1;
		Image4.gameObject.SetActive(false);
		Image5.gameObject.SetActive(true);
		TextForImage4.gameObject.SetActive(false);
		TextForImage5.gameObject.SetActive(true);
	}
	void Image6Function()
	{
		TempCount6 = TempCount6+1;
		Image5.gameObject.SetActive(false);
		Image6.gameObject.SetActive(true);
		TextForImage5.gameObject.SetActive(false);
		TextForImage6.gameObject.SetActive(true);
	}
	void Image7Function()
	{
		TempCount7 = TempCount7+1;
		Image6.gameObject.SetActive(false);
		Image7.gameObject.SetActive(true);
		TextForImage6.gameObject.SetActive(false);
		BorderImage.gameObject.SetActive(false);
	}
	void Image8Function()
	{
		BorderImage.gameObject.SetActive(true);
		TempCount8 = TempCount8+1;
		Image7.gameObject.SetActive(false);
		Image8.gameObject.SetActive(true);
		TextForImage6.gameObject.SetActive(false);
		TextForImage8.gameObject.SetActive(true);
	}
	void MakeFadeOut()
	{
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",1);
	}
	void MakeFadeIn()
	{
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",2);
	}
	/// <summary>
	/// Reached 1.5 seconds after Skip or NextPage, one second after CallAd runs.
	/// </summary>
	public void NextPage1()
	{
		Application.LoadLevel("Loading");
		Loading.LevelToLoad = "Menu";
	}
	public void NextPage()
	{
		Invoke("CallAd",0.5f);
		Invoke("NextPage1",1.5f);
	}
	
	void CallAd()
	{
	}
}

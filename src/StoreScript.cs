/*
 * Handles the store screen buttons. Back returns to the scene chosen by the stored
 * WentToStoreValue, and each Buy button starts an in-app purchase through GoogleIAB for one entry
 * of GirlGameConfigs.mee.skus.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class StoreScript : MonoBehaviour {


	public Text[] BuyPrices;

	// Use this for initialization
	void Start () {
		for(int i=0;i< BuyPrices.Length;i++)
		{
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void StoreButtonAction(string ButtonClick)
	{
		if(ButtonClick==string.Empty)
		{

		}
		if(ButtonClick=="BackBtn")
		{
			// Values 0, 1 and 2 pick Menu, CharSel and CharSetup; any other value loads nothing
			// but still plays the click.
			if(PlayerPrefs.GetInt("WentToStoreValue")==0)
			{
				Application.LoadLevel("Menu");
			}
			else if(PlayerPrefs.GetInt("WentToStoreValue")==1)
			{
				Application.LoadLevel("CharSel");
			}
			else if(PlayerPrefs.GetInt("WentToStoreValue")==2)
			{
				Application.LoadLevel("CharSetup");
			}
			SoundController.Static.PlayClickSound();
		}
		if(ButtonClick=="Buy1")
		{
			
			Debug.Log("Buy1");
			GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[1]);
		}
		if(ButtonClick=="Buy2")
		{
		
			Debug.Log("Buy2");
			GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[2]);
		}
		if(ButtonClick=="Buy3")
		{
			
			Debug.Log("Buy3");
			GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[3]);
		}
		if(ButtonClick=="Buy4")
		{
			
			Debug.Log("Buy4");
			GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[4]);
		}
		if(ButtonClick=="Buy5")
		{
			
			Debug.Log("Buy5");
			// Buy5 maps to index 7 of skus, while Buy1 to Buy4 map to indexes 1 to 4.
			GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[7]);
		}
	}
}

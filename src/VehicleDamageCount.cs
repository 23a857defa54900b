/*
 * Counts a vehicle as destroyed once DamageCount is 0 or less. The first such frame adds one to
 * the saved CountForCarsDamaged, and 3.5 s later the explosion sound plays and the explosion
 * object is shown.
 */
using UnityEngine;

public class VehicleDamageCount : MonoBehaviour
{
	public int DamageCount; 
	public GameObject Level3CarExplosion;
	
	public bool TempBool;
	// Use this for initialization
	void Start () 
	{
		TempBool = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( DamageCount <= 0 )
		{
			if( TempBool)
			{
		
			PlayerPrefs.SetInt("CountForCarsDamaged",PlayerPrefs.GetInt("CountForCarsDamaged")+1);
			Invoke("CallExplosion",3.5f);
			TempBool = false;
			}
		}
	}
	
	void CallExplosion()
	{
		SoundController.Static.PlayCarExplosionSound();
		if( Level3CarExplosion )
		{
			Level3CarExplosion.gameObject.SetActive(true);
			Transform explosionParent = Level3CarExplosion.gameObject.transform.parent;
			// The explosion is detached first so that it stays active when its former parent is
			// deactivated.
			Level3CarExplosion.transform.parent = null;
			explosionParent.gameObject.SetActive(false);
		}
	}
}

/*
 * Uses the PlayerPrefs key "TempForLiftingObj" as a flag. It is reset to 0 at Start and set to 1
 * each physics step while a collider tagged LiftableObj, CarObj or LiftableStreetProp stays in
 * this trigger.
 */
using UnityEngine;

public class TempliftCheck : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("TempForLiftingObj", 0);
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
    void OnTriggerStay(Collider Coll)
    {
        if (Coll.gameObject.tag == "LiftableObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }
        if (Coll.gameObject.tag == "CarObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }
        if (Coll.gameObject.tag == "LiftableStreetProp")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }
    }
    /// <summary>
    /// Any one tagged collider leaving resets the flag to 0, even if another is still inside; that
    /// one's next stay sets it back to 1.
    /// </summary>
    void OnTriggerExit(Collider Coll)
    {
        if (Coll.gameObject.tag == "LiftableObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }
        if (Coll.gameObject.tag == "LiftableStreetProp")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }
        if (Coll.gameObject.tag == "CarObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }
    }
}

using UnityEngine;

/// <summary>
/// On the hero's reach trigger. An object tagged LiftableObj or CarObj that comes into reach while
/// nothing is carried becomes LiftableObj and allows lifting (CanLift 1); its leaving clears it.
/// </summary>
public class CheckingWhichObjToLift : MonoBehaviour {
	public GameObject LiftableObj;

	void OnTriggerEnter (Collider Coll) {
		if ((Coll.gameObject.tag == "LiftableObj" || Coll.gameObject.tag == "CarObj") && PlayerPrefs.GetInt ("LiftedTheObject") == 0) {
			LiftableObj = Coll.gameObject;
			PlayerPrefs.SetInt ("CanLift", 1);
		}
	}

	void OnTriggerExit (Collider Coll) {
		if (Coll.gameObject == LiftableObj) {
			PlayerPrefs.SetInt ("CanLift", 0);
		}
	}
}

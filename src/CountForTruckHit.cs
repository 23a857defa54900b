using UnityEngine;

/// <summary>
/// On the truck; NoOfHits counts the thrown objects that have hit it.
/// </summary>
public class CountForTruckHit : MonoBehaviour {
	public static int NoOfHits;

	void Awake () {
		// Each truck counts from zero, not from the last scene's truck.
		NoOfHits = 0;
	}

	void OnCollisionEnter (Collision Coll) {
		if (Coll.gameObject.tag == "LiftableObj" || Coll.gameObject.tag == "CarObj") {
			NoOfHits = NoOfHits + 1;
		}
	}
}

using UnityEngine;

public class ActivateTruck : MonoBehaviour {
	public GameObject Truck;
	public GameObject HealthOfTheTruck;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider Coll){
		// Matches on the object name, so the player object must be named exactly "Player".
		if(Coll.gameObject.transform.name == "Player"){
			// The health bar is optional; the truck itself must be assigned.
			if(HealthOfTheTruck){
				HealthOfTheTruck.gameObject.SetActive(true);
			}
			Truck.gameObject.SetActive(true);
		}
	}
}

/*
 * Empties a health bar image as a shared static hit count grows.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectsHealthReducer : MonoBehaviour {
	public float StartingHealth;
	public float PresentHealth;
	public float Temp;
	public float Temp1;
	public GameObject HealthBg;
	void Start () {
	}
	void Update () {
		if(CountForTruckHit.NoOfHits>0){
		// Example: 3 hits against StartingHealth 10 gives Temp 30, so fill 0.7.
		Temp = (CountForTruckHit.NoOfHits / StartingHealth) * 100;
			if(HealthBg){
				HealthBg.gameObject.GetComponent<Image>().fillAmount = ((100-Temp)*0.01f);
				
			}
	}
	}
}

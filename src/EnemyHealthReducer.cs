/*
 * Shows an enemy's current health as a UI image fill, relative to the health read at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealthReducer : MonoBehaviour {
	public GameObject EnemyHealth;
	public GameObject EnemyObj;
	public float StartingHealth;
	public float Temp;
	// Use this for initialization
	void Start () {
		StartingHealth = EnemyObj.gameObject.GetComponent<EnemyController>().HealthOfTheEnemy;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: 40 left of a starting 80 gives Temp 50, so fillAmount 0.5.
		Temp = (EnemyObj.gameObject.GetComponent<EnemyController>().HealthOfTheEnemy / StartingHealth) * 100;
		if(EnemyHealth){
			EnemyHealth.gameObject.GetComponent<Image>().fillAmount = Temp*0.01f;
		}

	}
}

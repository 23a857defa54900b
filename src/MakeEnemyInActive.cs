/*
 * When an object tagged "Player" enters this trigger, clears both player-in-range flags on each
 * listed enemy that has an EnemyController. Entries without that component are skipped.
 */
using UnityEngine;

public class MakeEnemyInActive : MonoBehaviour {
	public GameObject[] EnemyObjs;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider Coll)
	{
		if (Coll.gameObject.tag == "Player") {
			Debug.Log("Eteeee");
			for(int i=0;i<EnemyObjs.Length;i++)
			{
				
				if(EnemyObjs[i].gameObject.GetComponent<EnemyController>())
				{					
					EnemyObjs[i].gameObject.GetComponent<EnemyController>().PlayerWithInRange=false;
					EnemyObjs[i].gameObject.GetComponent<EnemyController>().TempForStorePlayerInRange=false;
				}
			}
				}
	}
}

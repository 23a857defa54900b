using UnityEngine;

/// <summary>
/// Trigger with no behaviour; entering it does nothing.
/// </summary>
public class MakeEnemyActive : MonoBehaviour {
	public GameObject[] EnemyObjs;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider Coll)
	{
	}
}

using UnityEngine;

/// <summary>
/// Spawns a "Bullet" resource immediately and then every 4 s at this transform's pose, for as long
/// as the object is active.
/// </summary>
public class LoadBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		InvokeRepeating ("InstObj",0,4);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void InstObj()
	{
		Instantiate (Resources.Load ("Bullet"), transform.position, transform.rotation);
	}
}

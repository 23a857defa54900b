using UnityEngine;

public class LoadFromRes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("Load",4);


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Load()
	{
		// Spawns the "StreetProps" resource once, 4 s after start, at a fixed world position with
		// no rotation.
		Instantiate(Resources.Load("StreetProps"),new Vector3(-167.9558f,45.87109f,-80.95264f),Quaternion.identity);
	}
}

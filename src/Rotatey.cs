using UnityEngine;

public class Rotatey : MonoBehaviour {
	
	
	public int Speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Speed is degrees per second about the local y axis, scaled by frame time.
		transform.Rotate(0f,Speed*Time.deltaTime,0f);
	}
}

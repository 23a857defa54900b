using UnityEngine;

public class Rotate : MonoBehaviour {
	
	
	public int Speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Speed is in degrees per second about the local x axis, scaled by frame time so the spin
		// is frame-rate independent.
		transform.Rotate(Speed*Time.deltaTime,0f,0f);
	}
}

using UnityEngine;

public class RotateTyre : MonoBehaviour {
	
	
	public float Speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Speed is added every frame without deltaTime, so the spin rate grows with frame rate,
		// e.g. 5 at 60 fps is 300 degrees per second.
		transform.Rotate(Speed,0f,0f);
	}
}

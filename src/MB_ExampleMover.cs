/*
 * Places the object at (5,5,5), scaling one axis (0–2) by sin(time).
 */
using UnityEngine;

public class MB_ExampleMover : MonoBehaviour {
	public int axis;
	public void Update() {
		Vector3 pos = new Vector3(5,5,5);
		pos[axis] *= Mathf.Sin(Time.time);
		transform.position = pos;
	}
}

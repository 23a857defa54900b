using UnityEngine;

// This camera smoothes out rotation around the y-axis and height.
// Horizontal Distance to the target is always fixed.

// There are two different distance-algorithms going on:

// Rotation around the y-axis is calculated with rotation damping.  
// Horizontal position is automatically calculated via the y rotation

// Vertical position is simple linear interpolation.

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]

public class SmoothFollowCSharp : MonoBehaviour {
	
	public Transform Vehicle1;
	public Transform Vehicle2;
	public Transform Vehicle3;
	public Transform Vehicle4;
	public Transform Vehicle5;
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void Start () {
		// Always starts on Vehicle1; the other vehicle slots are only used if target is reassigned
		// elsewhere.
		target = Vehicle1;
	}
	/// <summary>
	/// LateUpdate runs after targets move in Update, so the camera reads their final position for
	/// the frame.
	/// </summary>
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		// Target height plus the fixed offset, e.g. target at y 2 with height 5 aims the camera at
		// y 7.
		float wantedHeight = target.position.y + height;
		
		// Current angle and height come from the camera itself, so each frame moves only a
		// fraction toward the goal.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Puts the camera distance units behind the target along its damped heading, e.g. distance
		// 10 at angle 0 sits 10 units down -z.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

		// Always look at the target
		transform.LookAt (target);
	}
}

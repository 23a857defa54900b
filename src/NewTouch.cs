using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The on-screen stick. InputVector is its direction and joystickImage its knob, the first child's
/// Image; MakeCentre puts the knob back in the middle.
/// </summary>
public class NewTouch : MonoBehaviour {
	public static Vector3 InputVector;
	public static Image joystickImage;

	void Awake () {
		joystickImage = transform.GetChild (0).GetComponent<Image> ();
	}

	void MakeCentre () {
		InputVector = Vector3.zero;
		joystickImage.rectTransform.anchoredPosition = Vector3.zero;
	}
}

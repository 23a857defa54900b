using UnityEngine;

/// <summary>
/// Popup offering a video; closed once the video has paid.
/// </summary>
public class WatchVideoPop : MonoBehaviour {
	public static WatchVideoPop Instance;

	void Awake () {
		Instance = this;
	}

	public void CloseMe () {
		gameObject.SetActive (false);
	}
}

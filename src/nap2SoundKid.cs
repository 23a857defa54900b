using UnityEngine;
using UnityEngine.UI;

public class nap2SoundKid : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Plays the cue once, one second after start, looked up by method name.
        Invoke("CallSound", 1f);
    }
	
    void CallSound()
    {
        SoundController.Static.Kidnap2Sound();
    }
	// Update is called once per frame
	void Update () {
		
	}
}

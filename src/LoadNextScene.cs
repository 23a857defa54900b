using UnityEngine;

public class LoadNextScene : MonoBehaviour
{
    public string LevelToLoad;
    public float TimeToLoad;
    // Use this for initialization
    void Start()
    {
        // Switches to LevelToLoad once, TimeToLoad seconds after this object starts.
        Invoke("LoadNext", TimeToLoad);
    }
	
    void LoadNext()
    {
        Application.LoadLevel(LevelToLoad);
    }
    // Update is called once per frame
    void Update()
    {
	
    }
}

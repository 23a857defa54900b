using UnityEngine;

/// <summary>
/// Counts down once per second and loads the fail screen when the value reaches zero or below.
/// </summary>
public class LevelFailCounter : MonoBehaviour
{
	public int LevelFailCounteValue;
	
	
	void Start()
	{
		InvokeRepeating("CallLevelFail", 1, 1);
	}
	
	void CallLevelFail()
	{
		// A starting value of one or less sends the player to the fail screen on the first tick, a second in.
		LevelFailCounteValue = LevelFailCounteValue - 1;
		if (LevelFailCounteValue <= 0)
		{
			Debug.Log("CallLevelFail");
			Application.LoadLevel("LevelFail");
		}
	}
	
	void Update()
	{
		
	}
}

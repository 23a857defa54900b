using UnityEngine;

/// <summary>
/// Shared menu actions; MoreGames opens the store page set on it.
/// </summary>
public class NewUI : MonoBehaviour {
	public static NewUI Instance;
	public string MoreGamesUrl;

	void Awake () {
		Instance = this;
	}

	public void MoreGames () {
		Application.OpenURL (MoreGamesUrl);
	}
}

using UnityEngine;

/// <summary>
/// The main menu's own script; switched off while the daily bonus panel is up.
/// </summary>
public class MenuScript : MonoBehaviour {
}

using UnityEngine;

/// <summary>
/// Marks a knocked-down prop or car that can now wreck what it hits.
/// </summary>
public class CarScriptForDertroyotherObj : MonoBehaviour {
}

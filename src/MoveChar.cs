using UnityEngine;

/// <summary>
/// Drives a traffic car; switched off when the car is hit or lifted.
/// </summary>
public class MoveChar : MonoBehaviour {
}

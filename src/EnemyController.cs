using UnityEngine;

/// <summary>
/// An enemy's health, the damage its hits do, and whether it is tracking the player.
/// </summary>
public class EnemyController : MonoBehaviour {
	public float HealthOfTheEnemy;
	public float StaminaOfTheEnemy;
	public bool PlayerWithInRange;
	public bool TempForStorePlayerInRange;
}

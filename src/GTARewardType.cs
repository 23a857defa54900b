/// <summary>
/// What a rewarded video pays for; CallBAcksVideoInapps pays by it.
/// </summary>
public enum GTARewardType {
	videoRewardCoins,
	videoRewardCoinsDouble,
	unlockWeapon,
	unlockmissions,
	fullhealthresume,
	LCFreeCoins,
	x2coins,
	LFFreeCoins
}

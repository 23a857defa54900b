/// <summary>
/// The screen an interstitial is shown from: lc after a level ends, prelf before the fail screen.
/// </summary>
public enum AdsPageType {
	lc,
	prelf
}

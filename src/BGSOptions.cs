/// <summary>
/// Five options numbered 0 to 4: BGS1 to BGS4, then Mute.
/// </summary>
public enum BGSOptions {
	BGS1 = 0,
	BGS2 = 1,
	BGS3 = 2,
	BGS4 = 3,
	Mute = 4,
}

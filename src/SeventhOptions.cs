/// <summary>
/// Four options numbered 0 to 3: Natural, Small, Major and Minor.
/// </summary>
public enum SeventhOptions {
	Natural = 0,
	Small = 1,
	Major = 2,
	Minor = 3,
}

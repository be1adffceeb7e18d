/// <summary>
/// Two options, Major and Minor, numbered 0 and 1.
/// </summary>
public enum ThirdOptions {
	Major = 0,
	Minor = 1,
}

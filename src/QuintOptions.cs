/// <summary>
/// Three options numbered 0 to 2: Natural, Incresed and Small.
/// </summary>
public enum QuintOptions {
	Natural = 0,
	Incresed = 1,
	Small = 2,
}

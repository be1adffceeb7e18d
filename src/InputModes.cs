/// <summary>
/// Picks which button set Staff activates and which Scales range Shuffle draws from.
/// </summary>
public enum InputModes {
	MajorMinor = 0,
	Minors = 1,
	GreekModes = 2,
	Specials = 3,
}

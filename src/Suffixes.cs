/// <summary>
/// Chord suffix names; count equals the number of values before it, 5.
/// </summary>
public enum Suffixes {
	dim7 = 0,
	m7_b5_ = 1,
	m7 = 2,
	_7 = 3,
	Maj7 = 4,
	count = 5,
}

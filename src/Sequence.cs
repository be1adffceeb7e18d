/// <summary>
/// Three values numbered 0 to 2: Trird, Quint and Seventh.
/// </summary>
public enum Sequence {
	Trird = 0,
	Quint = 1,
	Seventh = 2,
}

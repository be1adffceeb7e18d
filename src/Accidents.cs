/// <summary>
/// Accidentals a note can carry; Staff picks accidentTextures 0, 1, 2 for Sharp, Flat, Natural.
/// </summary>
public enum Accidents {
	None = 0,
	Sharp = 1,
	Flat = 2,
	Natural = 3,
}

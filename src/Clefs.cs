/// <summary>
/// Clefs; Staff uses the integer value to index NoteArrays.NoteOffsetForClef, so the order matters.
/// </summary>
public enum Clefs {
	Treble = 0,
	Bass = 1,
	Alto = 2,
}

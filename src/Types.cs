/// <summary>
/// The choices that Options.Type holds, numbered from 0 to 2.
/// </summary>
public enum Types {
	Random = 0,
	AscMelodic = 1,
	DescMelodic = 2,
}

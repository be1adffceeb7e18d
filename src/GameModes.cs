/// <summary>
/// Two game modes, Carrer and Practice; ScalesTest sets Options.Mode to Carrer.
/// </summary>
public enum GameModes {
	Carrer = 0,
	Practice = 1,
}

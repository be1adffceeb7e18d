using System.Reflection;

/// <summary>
/// The settings that the screens hand to each other.
/// </summary>
public class Options {
	public static GameModes Mode;
	public static InputModes InputMode;
	public static TrainingModes TrainingMode;
	public static Types Type;
	public static Clefs Clef;
	public static int Difficulty;
	public static int Level;

	public static Notes Note;
	public static Accidents Accidents;
	public static ThirdOptions Third;
	public static QuintOptions Quint;
	public static SeventhOptions Seventh;
	public static Notes MajorTonality;
	public static Accidents MajorTonalityAccident;
	public static Suffixes Suffixes;

	public static string TheoryFile;

	//Seconds before the next scale after a right and after a wrong answer
	public static float RightTime = 1;
	public static float ErrorTime = 2;

	//Makes the options those of a career level
	public static void Load(int level) {
		Mode = GameModes.Carrer;
		Level = level;
	}

	public static new string ToString() {
		string text = string.Empty;
		foreach (FieldInfo field in typeof(Options).GetFields())
			text += field.Name + ": " + field.GetValue(null) + "; ";
		return text;
	}
}

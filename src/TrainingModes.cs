/// <summary>
/// The training choices Options.TrainingMode holds, numbered 0 and 1.
/// </summary>
public enum TrainingModes {
	Visual = 0,
	Hearing = 1,
}

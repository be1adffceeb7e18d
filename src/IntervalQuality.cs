/// <summary>
/// Interval qualities, numbered from 0 (Perfect) to 4 (Augmented).
/// </summary>
public enum IntervalQuality {
	Perfect = 0,
	Major = 1,
	Minor = 2,
	Diminished = 3,
	Augmented = 4,
}

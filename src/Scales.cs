/// <summary>
/// Scale kinds whose integer values index NoteArrays.Scales; Staff.Shuffle draws 0–1, 2–4, 5–11 or
/// 12–19 depending on the input mode.
/// </summary>
public enum Scales {
	DiatonicMajor = 0,
	DiatonicMinor = 1,
	
	NaturalMinor = 2,
	HarmonicMinor = 3,
	
	MelodicMinor = 4,
	
	Ionian = 5,
	Dorian = 6,
	Phrygian = 7,
	Lydian = 8,
	Mixolydian = 9,
	Aeolian = 10,
	Locrian = 11,
	
	WholeTones = 12,
	
	Chromatic = 13,
	
	MajorPentatonic = 14,
	MinorPentatonic = 15,
	
	BluesScale = 16,
	
	Diminished = 17,
	DominantDiminished = 18,
	
	Augmented = 19,
}

using System.Collections.Generic;

/// <summary>
/// The readings of the chord chosen (Options.Note, Options.Accidents, Options.Suffixes) in the major
/// key chosen (Options.MajorTonality, Options.MajorTonalityAccident): its grade and its function.
/// </summary>
public class LoadChords {
	//Semitones from C of each note, and from the tonic of each degree
	static int[] semitones = { 0, 2, 4, 5, 7, 9, 11 };
	static string[] degrees = { "I", "II", "III", "IV", "V", "VI" };

	static Suffixes[] suffixes = { Suffixes.Maj7, Suffixes.m7, Suffixes.m7, Suffixes.Maj7, Suffixes._7, Suffixes.m7, Suffixes.m7_b5_ };
	static string[] grades = { "IMaj7", "IIm7", "IIIm7", "IVMaj7", "V7", "VIm7", "VIIm7(b5)" };
	static string[] functions = { "Tônica", "Subdominante", "Tônica", "Subdominante", "Dominante", "Tônica", "Dominante" };

	//{grade, function} of the reading of that priority, or two empty texts
	public static string[] GetAnalise(int priority) {
		List<string[]> readings = new List<string[]>();
		int d = semitones[(int)Options.Note] - semitones[(int)Options.MajorTonality] + 12;
		if (Options.Accidents == Accidents.Sharp) d++;
		if (Options.Accidents == Accidents.Flat) d--;
		if (Options.MajorTonalityAccident == Accidents.Sharp) d--;
		if (Options.MajorTonalityAccident == Accidents.Flat) d++;
		d %= 12;

		for (int i = 0; i < semitones.Length; i++)
			if (d == semitones[i] && Options.Suffixes == suffixes[i])
				readings.Add(new string[] { grades[i], functions[i] });

		//A 7 chord a fifth above degree II to VI
		for (int i = 1; i < degrees.Length; i++)
			if (Options.Suffixes == Suffixes._7 && d == (semitones[i] + 7) % 12)
				readings.Add(new string[] { "V7/" + degrees[i], "Dominante secundária" });

		//A dim7 chord, from each of its roots, a semitone below degree I to VI
		for (int r = d; r < d + 12 && Options.Suffixes == Suffixes.dim7; r += 3)
			for (int i = 0; i < degrees.Length; i++)
				if (r % 12 == (semitones[i] + 11) % 12)
					readings.Add(i == 0 ? new string[] { "VIIdim7", "Dominante" } : new string[] { "VIIdim7/" + degrees[i], "Dominante secundária" });

		if (priority < readings.Count)
			return readings[priority];
		return new string[] { string.Empty, string.Empty };
	}
}

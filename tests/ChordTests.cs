/*
 * Checks the chord builder, the analysis screens and the chord readings. The builder has five
 * selector columns with arrows, a ButtonManager and a symbol text; tapping an arrow steps a
 * column, and the tests read Options, the symbol and each column's note text. The analysis test
 * picks a note, a suffix and a key through buttons, then reads the result sets. The theory test
 * sets Options directly and calls LoadChords.GetAnalise.
 */
using System;
using UnityEngine;
using Xunit;

public class ChordTests : Scene {
	/// <summary>
	/// ArrowType values double as the second index of arrows: MakeBuilder gives the arrow at index
	/// a the type a, so Step finds an arrow by its direction.
	/// </summary>
	const ButtonArrow.ArrowType UP = ButtonArrow.ArrowType.UP, DOWN = ButtonArrow.ArrowType.Down;
	/// <summary>
	/// Seventeen spellings, sharps and flats alike, go to every note list with a digit from 0 to 3
	/// appended. A shown text such as C#3 therefore names both the root and the list it came from.
	/// </summary>
	static string[] roots = { "C", "C#", "Db", "D", "D#", "Eb", "E", "F", "F#", "Gb", "G", "G#", "Ab", "A", "A#", "Bb", "B" };
	ButtonSelector[] selectors = new ButtonSelector[5];
	ButtonArrow[,] arrows = new ButtonArrow[5, 2];
	TextMesh symbol;

	// The chord builder: a selector with its arrows and note texts a column, root, accident, third, quint and seventh.
	void MakeBuilder() {
		// One array per column, in ButtonSelector.Type's order, since column i gets type i: 7
		// roots, 4 accidents, 2 thirds, 3 fifths and 4 sevenths.
		string[][] options = { new[] { "C", "D", "E", "F", "G", "A", "B" }, new[] { "", "#", "b", "n" }, new[] { "M", "m" }, new[] { "5", "#5", "b5" }, new[] { "", "o7", "7M", "7" } };
		for (int i = 0; i < 5; i++) {
			ButtonSelector s = selectors[i] = Make("Selector", null, typeof(TextMesh), typeof(ButtonSelector)).GetComponent<ButtonSelector>();
			s.type = (ButtonSelector.Type)i;
			s.options = options[i];
			s.textMesh = s.GetComponent<TextMesh>();
			s.changeNote = Make("Notes", s, typeof(TextMesh), typeof(NoteCorrespondence)).GetComponent<NoteCorrespondence>();
			s.changeNote.notes0 = Array.ConvertAll(roots, r => r + "0");
			s.changeNote.notes1 = Array.ConvertAll(roots, r => r + "1");
			s.changeNote.notes2 = Array.ConvertAll(roots, r => r + "2");
			s.changeNote.notes3 = Array.ConvertAll(roots, r => r + "3");
			for (int a = 0; a < 2; a++) {
				arrows[i, a] = Button<ButtonArrow>();
				arrows[i, a].selector = s;
				arrows[i, a].arrowType = (ButtonArrow.ArrowType)a;
			}
		}
		ButtonManager manager = Make("Manager", null, typeof(ButtonManager)).GetComponent<ButtonManager>();
		manager.b = selectors;
		manager.notes = roots;
		symbol = Make("Symbol", null, typeof(TextMesh), typeof(GetAcordeName)).GetComponent<TextMesh>();
		Host.Frame();
	}

	void Step(ButtonSelector.Type selector, ButtonArrow.ArrowType direction) {
		Tap(arrows[(int)selector, (int)direction]);
	}

	string NoteText(ButtonSelector.Type selector) {
		return selectors[(int)selector].changeNote.GetComponent<TextMesh>().text;
	}

	[Fact]
	public void ArrowsStepTheChordAndItsSymbolAndNotesShow() {
		MakeBuilder();
		Assert.Equal("C", symbol.text);
		// DOWN moves to the next option, from C to D, and the third's note text then comes from
		// notes1.
		Step(ButtonSelector.Type.Root, DOWN);
		Assert.Equal("D", symbol.text);
		Assert.Equal("D1", NoteText(ButtonSelector.Type.Third));
		Step(ButtonSelector.Type.Root, UP);
		Step(ButtonSelector.Type.Accident, DOWN);
		Assert.Equal("#", selectors[1].textMesh.text);
		Assert.Equal("C#1", NoteText(ButtonSelector.Type.Third));
		Step(ButtonSelector.Type.Third, DOWN);
		// UP from the empty seventh wraps to the last option, 7, which the test expects as
		// Options.Seventh Minor.
		Step(ButtonSelector.Type.Sevent, UP);
		Assert.Equal("7", selectors[4].textMesh.text);
		Assert.Equal(SeventhOptions.Minor, Options.Seventh);
		// Once the third is minor, the third and fifth texts come from notes0 and the seventh's
		// from notes3.
		Assert.Equal("C#0", NoteText(ButtonSelector.Type.Third));
		Assert.Equal("C#0", NoteText(ButtonSelector.Type.Quint));
		Assert.Equal("C#3", NoteText(ButtonSelector.Type.Sevent));
		Assert.Equal("C#m7", symbol.text);
		// Root UP from C wraps to B. The symbol and the note texts then show B with no accident.
		Step(ButtonSelector.Type.Root, UP);
		Assert.Equal("Bm7", symbol.text);
		Assert.Equal("B0 B0 B3", NoteText(ButtonSelector.Type.Third) + " " + NoteText(ButtonSelector.Type.Quint) + " " + NoteText(ButtonSelector.Type.Sevent));
	}

	[Fact]
	public void BuilderSkipsWhatItDoesNotOffer() {
		MakeBuilder();
		Step(ButtonSelector.Type.Root, DOWN);
		Step(ButtonSelector.Type.Root, DOWN);
		// E has no sharp among the roots, and the step from no accident is expected to land on
		// flat; the step back lands on none again.
		Step(ButtonSelector.Type.Accident, DOWN);
		Assert.Equal(Accidents.Flat, Options.Accidents);
		Step(ButtonSelector.Type.Accident, UP);
		Assert.Equal(Accidents.None, Options.Accidents);
		Step(ButtonSelector.Type.Accident, UP);

		Step(ButtonSelector.Type.Third, DOWN);
		Step(ButtonSelector.Type.Quint, DOWN);
		Assert.Equal(QuintOptions.Small, Options.Quint);
		// With a minor third, a flat fifth and o7, the chord reads Edim7.
		Step(ButtonSelector.Type.Sevent, DOWN);
		Assert.Equal("Edim7", symbol.text);
		Step(ButtonSelector.Type.Sevent, DOWN);
		Assert.Equal(SeventhOptions.Minor, Options.Seventh);
		Step(ButtonSelector.Type.Sevent, DOWN);
		Step(ButtonSelector.Type.Third, UP);
		Assert.Equal(SeventhOptions.Minor, Options.Seventh);
		Assert.Equal("E7(b5)", symbol.text);

		// Quint UP from b5 gives #5. The seventh is expected to drop to none, and the chord to
		// read E+.
		Step(ButtonSelector.Type.Quint, UP);
		Assert.Equal(SeventhOptions.Natural, Options.Seventh);
		Assert.Equal("E+", symbol.text);
		Step(ButtonSelector.Type.Quint, UP);
		Step(ButtonSelector.Type.Sevent, DOWN);
		Assert.Equal(SeventhOptions.Major, Options.Seventh);

		// Set directly, bypassing the arrows. After a frame, the symbol shows the root E followed
		// by the error text instead of a chord name.
		Options.Quint = QuintOptions.Incresed;
		Host.Frame();
		Assert.Equal("EErro - Opção invalida", symbol.text);
	}

	[Fact]
	public void AnalysisShowsTheChosenChordsReadings() {
		NoteButton note = Button<NoteButton>(null, typeof(TextMesh));
		note.note = Notes.C;
		note.accident = Accidents.Sharp;
		note.scene = "SelectSuffixe";
		Tap(note);
		Assert.Equal("C#", note.GetComponent<TextMesh>().text);
		Assert.Equal("SelectSuffixe", Application.loadedLevelName);

		SuffixeButton suffixe = Button<SuffixeButton>(null, typeof(TextMesh));
		suffixe.suffixe = Suffixes.m7_b5_;
		Host.Frame();
		Assert.Equal("m7(b5)", suffixe.GetComponent<TextMesh>().text);
		// The suffix text is checked first. The tap comes only after the suffix changes to dim7,
		// so the analysis below reads C#dim7.
		suffixe.suffixe = Suffixes.dim7;
		suffixe.scene = "SelectTonality";
		Tap(suffixe);
		Assert.Equal("SelectTonality", Application.loadedLevelName);

		MajorTonalityButton key = Button<MajorTonalityButton>(null, typeof(TextMesh));
		key.majorTonality = Notes.B;
		key.accident = Accidents.Flat;
		key.scene = "ChordResult";
		Tap(key);
		Assert.Equal("Bb", key.GetComponent<TextMesh>().text);

		TextMesh label = Make("Label", null, typeof(TextMesh), typeof(NoteLabel)).GetComponent<TextMesh>();
		ChordResultSet[] results = new ChordResultSet[3];
		for (int i = 0; i < 3; i++) {
			results[i] = Make("Result", null, typeof(ChordResultSet)).GetComponent<ChordResultSet>();
			results[i].priority = i;
			results[i].grade = Make("Grade", results[i], typeof(TextMesh)).GetComponent<TextMesh>();
			results[i].function = Make("Function", results[i], typeof(TextMesh)).GetComponent<TextMesh>();
		}
		Host.Frame();
		Assert.Equal("C#", label.text);
		// C#dim7 holds C#, E, G and Bb, the same notes as Edim7. In Bb major, C# leads to D, the
		// third degree, and E leads to F, the fifth, which gives the two readings. Priority 2 has
		// no reading and gets empty strings.
		Assert.Equal(new[] { "VIIdim7/III", "VIIdim7/V", "" }, Array.ConvertAll(results, r => r.grade.text));
		Assert.Equal(new[] { "Dominante secundária", "Dominante secundária", "" }, Array.ConvertAll(results, r => r.function.text));
	}

	[Theory]
	[InlineData(Notes.G, Accidents.None, Suffixes._7, Notes.C, 0, "V7", "Dominante")]
	[InlineData(Notes.E, Accidents.Flat, Suffixes._7, Notes.B, 0, "V7/VI", "Dominante secundária")]
	[InlineData(Notes.B, Accidents.None, Suffixes.dim7, Notes.C, 0, "VIIdim7", "Dominante")]
	[InlineData(Notes.A, Accidents.Flat, Suffixes.Maj7, Notes.F, 0, "", "")]
	[InlineData(Notes.C, Accidents.Sharp, Suffixes._7, Notes.F, 0, "V7", "Dominante", Accidents.Sharp)]
	public void ReadingsOfAChordInAKey(Notes note, Accidents accident, Suffixes suffixe, Notes key, int priority, string grade, string function, Accidents keyAccident = Accidents.None) {
		Options.Note = note;
		Options.Accidents = accident;
		Options.Suffixes = suffixe;
		Options.MajorTonality = key;
		Options.MajorTonalityAccident = keyAccident;
		// With Options set, GetAnalise gives the grade and function for one priority. G is the
		// fifth degree of C major, so G7 reads V7; Ab Maj7 in F has no reading.
		Assert.Equal(new[] { grade, function }, LoadChords.GetAnalise(priority));
	}
}

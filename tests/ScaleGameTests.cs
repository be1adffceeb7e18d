/*
 * Plays scales through the staff scene and checks NoteArrays, recomputing expected pitches and
 * staff heights with Pitch and Step, which are independent of the game code. Private reads Staff's
 * non-public fields by reflection. Run advances frames and records the index of each clip played
 * into sounded. AssertDrawnScaleLaidAndSounded compares that record against the current scale and
 * then clears it, so each call checks only the notes played since the last one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ScaleGameTests : Scene {
	Staff staff;
	List<int> sounded = new List<int>();

	// The pitch of a note as an index of AllNotes, which starts at G0.
	static int Pitch(CompleteNote n) {
		int[] semitones = { 0, 2, 4, 5, 7, 9, 11 };
		int[] alter = { 0, 1, -1, 0 };
		// One octave adds 12, so a scale's last note is 12 above its first. A note with table
		// entries 0 and 0 in octave 1 gives 12 + 0 + 0 - 7 = 5.
		return n.Octave * 12 + semitones[(int)n.Note] + alter[(int)n.Accident] - 7;
	}

	// The staff step of a note above the clef's lowest place (Treble E2, Bass G0, Alto F1).
	static int Step(CompleteNote n, Clefs clef) {
		// Each value is that place's octave times 7 plus its note index, e.g. Treble's E2 gives
		// 2*7 + 2 = 16.
		int[] lowest = { 16, 4, 10 };
		return n.Octave * 7 + (int)n.Note - lowest[(int)clef];
	}

	object Private(string field) {
		return typeof(Staff).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(staff);
	}

	void Run(float seconds) {
		for (float t = Time.time + seconds; Time.time < t; Host.Frame()) {
			if (staff.audio.lastPlayed != null)
				sounded.Add(Array.IndexOf(staff.noteAudios, staff.audio.lastPlayed));
			// Clearing after each read means a clip is counted once, in the frame it was played.
			staff.audio.lastPlayed = null;
		}
	}

	void AssertDrawnScaleLaidAndSounded(Clefs clef) {
		CompleteNote[] scale = (CompleteNote[])Private("completeScale");
		Assert.InRange((int)Private("selectedScale"), 0, 1);
		Assert.Equal(scale.Select(Pitch), sounded);
		List<Transform> laid = (List<Transform>)Private("allNotesList");
		for (int i = 0; i < scale.Length; i++) {
			// Each staff step raises a note by 10 units above y = 300, compared to three decimal
			// places.
			Assert.Equal(300 + 10 * Step(scale[i], clef), laid[i].position.y, 3);
			// The Accident child must be active exactly when the note carries an accidental.
			Assert.Equal(scale[i].Accident != Accidents.None, laid[i].FindChild("Accident").gameObject.activeSelf);
		}
		sounded.Clear();
	}

	[Theory]
	[InlineData(Clefs.Treble, Types.AscMelodic)]
	[InlineData(Clefs.Bass, Types.DescMelodic)]
	public void ScalesAreLaidSoundedAndAnswered(Clefs clef, Types type) {
		Options.InputMode = InputModes.MajorMinor;
		Options.Clef = clef;
		Options.Type = type;
		staff = Program.BuildStaffScene();
		SendMessageButton start = Button<SendMessageButton>();
		// The start button is wired to send "Shuffle" to the staff, and three seconds of frames
		// let the whole scale sound.
		start.target = staff.gameObject;
		start.message = "Shuffle";
		Tap(start);
		Run(3);
		AssertDrawnScaleLaidAndSounded(clef);
		CompleteNote[] scale = (CompleteNote[])Private("completeScale");
		// An ascending melodic scale starts below its eighth note, and a descending one starts
		// above it.
		Assert.Equal(type == Types.AscMelodic, Pitch(scale[0]) < Pitch(scale[7]));

		int right = (int)Private("selectedScale");
		// The answer buttons are children named "0" and "1", so the wrong one is 1 - right.
		MajorMinorButton rightButton = staff.buttonsMajorMinor.FindChild(right.ToString()).GetComponent<MajorMinorButton>();
		MajorMinorButton wrongButton = staff.buttonsMajorMinor.FindChild((1 - right).ToString()).GetComponent<MajorMinorButton>();
		int hits = Score.Hits, misses = Score.Misses;
		Host.KeyDown(rightButton.key);
		Host.Frame();
		// A second key after the right answer must not count, leaving hits at +1 and misses
		// unchanged.
		Host.KeyDown(wrongButton.key);
		Host.Frame();
		Assert.Equal(hits + 1, Score.Hits);
		Assert.True(rightButton.renderer.material.color.r < 0.1f);
		sounded.Clear();
		// Waiting RightTime plus a margin lets the next scale be drawn and played in full.
		Run(Options.RightTime + 2.5f);
		Assert.Equal(misses, Score.Misses);
		AssertDrawnScaleLaidAndSounded(clef);

		right = (int)Private("selectedScale");
		rightButton = staff.buttonsMajorMinor.FindChild(right.ToString()).GetComponent<MajorMinorButton>();
		wrongButton = staff.buttonsMajorMinor.FindChild((1 - right).ToString()).GetComponent<MajorMinorButton>();
		Tap(wrongButton);
		Assert.True(wrongButton.renderer.material.color.g < 0.1f);
		Assert.True(rightButton.renderer.material.color.r < 0.1f);
		Assert.Equal("wrong", wrongButton.audio.lastPlayed.name);
		Tap(staff);
		// No miss is counted until ErrorTime has passed; 2.6 seconds more then shows exactly one
		// miss and the next scale.
		Run(Options.ErrorTime - 0.1f);
		Assert.Equal(misses, Score.Misses);
		sounded.Clear();
		Run(2.6f);
		Assert.Equal(misses + 1, Score.Misses);
		Assert.Equal(hits + 1, Score.Hits);
		AssertDrawnScaleLaidAndSounded(clef);
	}

	[Fact]
	public void ScalesTestSceneLogsOnlyOK() {
		Program.Main(new[] { "ScalesTest" });
		// Lines starting "C Flat 3 - " are set aside, and every other line must report OK.
		string[] results = Log().Where(l => !l.StartsWith("C Flat 3 - ")).ToArray();
		Assert.NotEmpty(results);
		Assert.All(results, l => Assert.StartsWith("OK: ", l));
	}

	[Fact]
	public void EveryScaleStaysOnItsStaffAndHasItsClips() {
		Assert.Equal(new[] { 15, 15 }, NoteArrays.Scales.Take(2).Select(s => s.Length));
		// The first two scales have 15 rotations and every scale from index 12 on has 21.
		Assert.All(NoteArrays.Scales.Skip(12), s => Assert.Equal(21, s.Length));
		foreach (Clefs clef in Enum.GetValues(typeof(Clefs)))
			for (int s = 0; s < NoteArrays.Scales.Length; s++)
				for (int r = 0; r < NoteArrays.Scales[s].Length; r++) {
					CompleteNote[] scale = NoteArrays.GetScaleInClef(s, r, clef);
					// For every clef, scale and rotation, notes stay within steps 0 to 22, match
					// GetIndexOfNote and rise strictly over one octave.
					Assert.All(scale, n => Assert.InRange(Step(n, clef), 0, 22));
					Assert.All(scale, n => Assert.Equal(Pitch(n), NoteArrays.GetIndexOfNote(n)));
					Assert.Equal(Pitch(scale[0]) + 12, Pitch(scale[scale.Length - 1]));
					for (int i = 1; i < scale.Length; i++)
						Assert.True(Pitch(scale[i - 1]) < Pitch(scale[i]), s + " " + r + " " + clef);
				}
		Assert.True(NoteArrays.AllNotes.Length > Pitch(new CompleteNote(Notes.B, Accidents.Sharp, 4)));

		CompleteNote[] reversed = NoteArrays.GetScaleInClef(0, 0, Clefs.Treble);
		Array.Reverse(reversed);
		// Reversing the returned array must not change the C that GetNoteForScale gives for the
		// first note.
		Assert.Equal(Notes.C, NoteArrays.GetNoteForScale(0, 0, 0, Clefs.Treble).Note);
		Assert.Equal("B Sharp 1,D Sharp 2,E Sharp 2,F Sharp 2,G None 2,A Sharp 2,B Sharp 2", string.Join(",", NoteArrays.GetScaleInClef(16, 13, Clefs.Bass).Select(n => n.ToString())));
	}

	[Fact]
	public void TheExamplePlaysFromTypedKeys() {
		Options.Clef = Clefs.Treble;
		int answered = Score.Hits + Score.Misses;
		// Three typed inputs are expected to yield three nine-word "Sounded:" lines and two
		// Right!/Wrong. answers, with the score summary on the last line.
		Console.SetIn(new StringReader("1\n\n2\n"));
		Program.Main(new string[0]);
		string[] lines = Log();
		Assert.Equal(3, lines.Count(l => l.StartsWith("Sounded:") && l.Split(' ').Length == 9));
		Assert.Equal(2, lines.Count(l => l == "Right!" || l == "Wrong."));
		Assert.EndsWith(Score.Hits + " right, " + Score.Misses + " wrong", lines.Last());
		Assert.Equal(answered + 2, Score.Hits + Score.Misses);
	}
}

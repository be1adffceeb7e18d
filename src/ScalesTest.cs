/*
 * Checks NoteArrays on Start against expected notes and logs each result through Test.Is. It first
 * sets the global Options to Carrer mode, treble clef and MajorMinor input. It then tests
 * GetNoteForScale on single notes, GetIndexOfNote on an enharmonic spelling, and GetScaleInClef on
 * whole scales in treble and bass clef. Each CompleteNote is checked on letter, accidental and
 * octave: the letter and accidental as strings, the octave as an int. The scale argument is a
 * Scales value (0 DiatonicMajor, 1 DiatonicMinor, 16 BluesScale).
 */
using UnityEngine;

public class ScalesTest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Options holds static global state, and Staff reads Clef and InputMode from it, so these
		// are set before any lookup.
		Options.Mode = GameModes.Carrer;
		Options.Clef = Clefs.Treble;
		Options.InputMode = InputModes.MajorMinor;
		//1. Parse scales
		
		CompleteNote expectedNote = new CompleteNote(Notes.C, Accidents.None, 3);
		// Scale 0, root 0, note 0 in treble clef is expected to be C3.
		CompleteNote note = NoteArrays.GetNoteForScale (0, 0, 0, Clefs.Treble);
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.C, Accidents.None, 2);
		// The same arguments in bass clef are expected to give C2, so the bass clef is expected to
		// sit one octave lower.
		note = NoteArrays.GetNoteForScale (0, 0, 0, Clefs.Bass);
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.G, Accidents.Sharp, 3);
		// Scale 1 with arguments 9 and 1 is expected to give G#3.
		note = NoteArrays.GetNoteForScale (1, 9, 1, Clefs.Treble);
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		//2. Get specific indexes
		CompleteNote fSharpSimple = new CompleteNote(Notes.E, Accidents.Sharp, 1);
		// E# has no entry of its own here; GetIndexOfNote is expected to return the same index as
		// F, which the test takes to be 10.
		int expectedIndex = 10;
		int fSharpSimpleIndex = NoteArrays.GetIndexOfNote(fSharpSimple);
		Test.Is ("non existing note E# is same as F", fSharpSimpleIndex, expectedIndex);
		
		//3. Get specific scales for clef (treble)
		CompleteNote[] scale = NoteArrays.GetScaleInClef (1, 11, Clefs.Treble);
		// DiatonicMinor from root 11 in treble clef is expected to run A#3, B#3, C#4 and so on up
		// to A#4, so the octave number rises between the B and the C.
		expectedNote = new CompleteNote(Notes.A, Accidents.Sharp, 3);
		note = scale[0];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.B, Accidents.Sharp, 3);
		note = scale[1];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.C, Accidents.Sharp, 4);
		note = scale[2];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.E, Accidents.Sharp, 4);
		// Index 4 of that scale is expected to be E#4, a sharp spelling rather than F.
		note = scale[4];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		expectedNote = new CompleteNote(Notes.A, Accidents.Sharp, 4);
		// Reading the last element through Length - 1 checks the top note without depending on how
		// many notes the scale has.
		note = scale[scale.Length - 1];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		//4. Get flat scale
		scale = NoteArrays.GetScaleInClef(0, 9, Clefs.Treble);
		// The whole scale is logged, separated by " - ", so the flat spelling can be checked by
		// eye next to the assertions.
		string dbg = string.Empty;
		foreach (CompleteNote n in scale) {
			dbg += n.ToString() + " - ";
		}
		
		Debug.Log(dbg);
		
		//Cb
		expectedNote = new CompleteNote(Notes.C, Accidents.Flat, 3);
		// DiatonicMajor from root 9 is expected to use flats, starting Cb3 and Db3 and ending one
		// octave up on Cb4.
		note = scale[0];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		//Db
		expectedNote = new CompleteNote(Notes.D, Accidents.Flat, 3);
		note = scale[1];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		//Cb
		expectedNote = new CompleteNote(Notes.C, Accidents.Flat, 4);
		note = scale[scale.Length - 1];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		scale = NoteArrays.GetScaleInClef (1, 11, Clefs.Treble);
		
		//6. Get scales with non zero root
		scale = NoteArrays.GetScaleInClef (16, 3, Clefs.Bass);
		
		// BluesScale from root 3 in bass clef is expected to start on F1.
		expectedNote = new CompleteNote(Notes.F, Accidents.None, 1);
		note = scale[0];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
		
		//7. Assert 2 octave for bass clef
		scale = NoteArrays.GetScaleInClef (16, 13, Clefs.Bass);
		
		// From root 13 the bass-clef blues scale is expected to start on B#1, which keeps its
		// octave number 1.
		expectedNote = new CompleteNote(Notes.B, Accidents.Sharp, 1);
		note = scale[0];
		Test.Is ("note parsed propperly", note.Note.ToString (), expectedNote.Note.ToString ());
		Test.Is ("accident parsed propperly", note.Accident.ToString (), expectedNote.Accident.ToString ());
		Test.Is ("octave parsed propperly", note.Octave, expectedNote.Octave);
	}
	
	private void DiatonicRangeTest() {
	}
}

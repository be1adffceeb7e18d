using System;
using System.Collections.Generic;
using UnityEngine;

// Note and scale tables. Octaves count middle C as C3.
public class NoteArrays {
	// every semitone from G0 (index 0) to C5, spelled with sharps
	public static CompleteNote[] AllNotes;
	
	// index in AllNotes of each clef's lowest staff place: Treble E2, Bass G0, Alto F1
	public static int[] NoteOffsetForClef = { 21, 0, 10 };
	
	// Scales[scale][root]: that scale from that root (in octave 0), ending on the root an octave up
	public static CompleteNote[][][] Scales;
	
	// semitones of C D E F G A B above C (the major scale)
	private static int[] naturals = { 0, 2, 4, 5, 7, 9, 11 };
	// root accidents: C..B, then sharped, then flatted
	private static int[] rootAlters = { 0, 1, -1 };
	private static Accidents[] accidents = { Accidents.Flat, Accidents.None, Accidents.Sharp };
	
	private static int[] seven = { 0, 1, 2, 3, 4, 5, 6 };
	private static int[] minor = { 0, 2, 3, 5, 7, 8, 10 };
	// letter of each semitone spelled with sharps
	private static int[] chromatic = { 0, 0, 1, 1, 2, 3, 3, 4, 4, 5, 5, 6 };
	
	// semitone steps of each Scales value from its root
	private static int[][] steps = {
		naturals,
		minor,
		minor,
		new int[] { 0, 2, 3, 5, 7, 8, 11 },
		new int[] { 0, 2, 3, 5, 7, 9, 11 },
		naturals,
		new int[] { 0, 2, 3, 5, 7, 9, 10 },
		new int[] { 0, 1, 3, 5, 7, 8, 10 },
		new int[] { 0, 2, 4, 6, 7, 9, 11 },
		new int[] { 0, 2, 4, 5, 7, 9, 10 },
		minor,
		new int[] { 0, 1, 3, 5, 6, 8, 10 },
		new int[] { 0, 2, 4, 6, 8, 10 },
		new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 },
		new int[] { 0, 2, 4, 7, 9 },
		new int[] { 0, 3, 5, 7, 10 },
		new int[] { 0, 3, 5, 6, 7, 10 },
		new int[] { 0, 2, 3, 5, 6, 8, 9, 11 },
		new int[] { 0, 1, 3, 4, 6, 7, 9, 10 },
		new int[] { 0, 3, 4, 7, 8, 11 },
	};
	
	// letter steps of scales 12 to 19 (0 to 11 take one note a letter)
	private static int[][] letters = {
		new int[] { 0, 1, 2, 3, 4, 5 },
		chromatic,
		new int[] { 0, 1, 2, 4, 5 },
		new int[] { 0, 2, 3, 4, 6 },
		new int[] { 0, 2, 3, 4, 4, 6 },
		new int[] { 0, 1, 2, 3, 4, 5, 5, 6 },
		new int[] { 0, 1, 2, 2, 3, 4, 5, 6 },
		new int[] { 0, 1, 2, 4, 4, 6 },
	};
	
	static NoteArrays() {
		AllNotes = new CompleteNote[54];
		for (int i = 0; i < AllNotes.Length; i++) {
			int pitch = i + 7;
			int letter = chromatic[pitch % 12];
			AllNotes[i] = new CompleteNote((Notes)letter, (Accidents)(pitch % 12 - naturals[letter]), pitch / 12);
		}
		
		Scales = new CompleteNote[steps.Length][][];
		for (int s = 0; s < steps.Length; s++) {
			List<CompleteNote[]> roots = new List<CompleteNote[]>();
			for (int r = 0; r < 21; r++) {
				CompleteNote[] scale = Spell(s, r % 7, rootAlters[r / 7]);
				if (scale != null)
					roots.Add(scale);
			}
			Scales[s] = roots.ToArray();
		}
	}
	
	// pitch of a natural note, counting letters from C of octave 0
	private static int Pitch(int letter) {
		return naturals[letter % 7] + 12 * (letter / 7);
	}
	
	// null if a seven-note scale needs a double accidental; other scales rename such notes
	private static CompleteNote[] Spell(int s, int root, int alter) {
		int[] st = steps[s];
		int[] le = s < 12 ? seven : letters[s - 12];
		int n = st.Length;
		CompleteNote[] scale = new CompleteNote[n + 1];
		for (int i = 0; i <= n; i++) {
			int letter = root + le[i % n] + 7 * (i / n);
			int pitch = naturals[root] + alter + st[i % n] + 12 * (i / n);
			int acc = pitch - Pitch(letter);
			if (s < 12 && Math.Abs(acc) > 1)
				return null;
			while (acc > 1)
				acc = pitch - Pitch(++letter);
			while (acc < -1)
				acc = pitch - Pitch(--letter);
			scale[i] = new CompleteNote((Notes)(letter % 7), accidents[acc + 1], letter / 7);
		}
		return scale;
	}
	
	// Treble roots in octave 3; Bass C, D, E in octave 2 and F, G, A, B in octave 1; Alto in octave 2
	private static int RootOctave(Notes root, Clefs clef) {
		if (clef == Clefs.Treble)
			return 3;
		if (clef == Clefs.Bass && root >= Notes.F)
			return 1;
		return 2;
	}
	
	// a new copy of the scale, root placed for the clef
	public static CompleteNote[] GetScaleInClef(int scale, int root, Clefs clef) {
		CompleteNote[] notes = Scales[scale][root];
		int octave = RootOctave(notes[0].Note, clef);
		CompleteNote[] result = new CompleteNote[notes.Length];
		for (int i = 0; i < notes.Length; i++) {
			result[i] = new CompleteNote(notes[i].Note, notes[i].Accident, notes[i].Octave + octave);
		}
		return result;
	}
	
	public static CompleteNote GetNoteForScale(int scale, int root, int index, Clefs clef) {
		return GetScaleInClef(scale, root, clef)[index];
	}
	
	// index in AllNotes of the note's pitch (flats, E#, B#, Cb, Fb by their enharmonic)
	public static int GetIndexOfNote(CompleteNote note) {
		int alter = note.Accident == Accidents.Sharp ? 1 : (note.Accident == Accidents.Flat ? -1 : 0);
		return note.Octave * 12 + naturals[(int)note.Note] + alter - 7;
	}
}

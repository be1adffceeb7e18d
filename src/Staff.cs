/*
 * Shows a random scale on a staff, plays it note by note and grades the player's answer. Start
 * measures the staff step from the note and noteRef positions, lowers the floor to leave room for
 * ledger lines, records the X positions of the first and last notes, and activates the button set
 * for Options.InputMode. Shuffle picks a scale in that mode's range, builds it with
 * NoteArrays.GetScaleInClef, may reverse it, clones extra note objects as needed, places every
 * note through PositionNote, and starts PlaySoundsCoroutine, which sounds and highlights each note
 * in turn. InputMajorMinor compares the player's pick with selectedScale, updates Score and
 * schedules the next Shuffle.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class Staff : MonoBehaviour {
	/// <summary>
	/// PositionNote uses index 0 for sharp, 1 for flat and 2 for natural.
	/// </summary>
	public Texture[] accidentTextures;
	
	/// <summary>
	/// Holds the first scale note and also serves as the template that Shuffle clones for the
	/// middle notes; its starting y becomes the staff floor.
	/// </summary>
	public Transform note;
	public Transform noteAccident;
	/// <summary>
	/// Holds the last scale note; its starting x marks the right end across which the middle notes
	/// are spread.
	/// </summary>
	public Transform noteSecond;
	public Transform noteSecondAccident;
	/// <summary>
	/// Marks the height of the top staff space; Start measures it once and then hides it.
	/// </summary>
	public Transform noteRef;
	
	//each transform needs 2 indentical copies
	public Transform[] auxiliarLines;
	/// <summary>
	/// Hide reads this array with the same indexes as auxiliarLines, so it needs at least as many
	/// entries.
	/// </summary>
	public Transform[] auxiliarLinesSecond;
	
	public TextMesh noteDegree;
	public TextMesh secondDegree;
	
	/// <summary>
	/// Indexed by NoteArrays.GetIndexOfNote, so it needs a clip for every index that method can
	/// return.
	/// </summary>
	public AudioClip[] noteAudios;
	
	public Transform buttonsMajorMinor;
	public Transform buttonsMinors;
	public Transform buttonsGreekModes;
	public Transform buttonsSpecials;
	
	/// <summary>
	/// The button set chosen in Start; it receives the Unlock broadcast, and on a wrong answer its
	/// child named after the correct scale number is looked up.
	/// </summary>
	private Transform buttons;
	
	/// <summary>
	/// Clones used for the middle notes; they are kept between shuffles and only ever added to.
	/// </summary>
	private List<Transform> notesList = new List<Transform>();
	/// <summary>
	/// Rebuilt on each Shuffle in play order (first, middle notes, last), so index i matches
	/// completeScale[i] when NoteOn highlights it.
	/// </summary>
	private List<Transform> allNotesList = new List<Transform>(); 
	
	private int completeSelectedInterval;
	private CompleteNote rootNote;
	private CompleteNote intervalNote;
	/// <summary>
	/// World-space y distance between adjacent staff positions (a line and the next space).
	/// </summary>
	private float noteSpacing;
	/// <summary>
	/// y of staff index 0; after Start it lies below the staff so that ledger-line notes get
	/// non-negative indexes.
	/// </summary>
	private float noteFloor;
	/// <summary>
	/// Base sideways shift for a note with an accidental; Shuffle scales it by the scale's length.
	/// </summary>
	private const float NOTE_ACCIDENTED_OFFSET = 0.0157582f;
	private const float NOTE_DEGREE_ACCIDENT_X = -0.1837106f;
	private const float NOTE_DEGREE_NOACCIDENT_X = -0.1584241f;
	private const float NOTE_DEGREE_NEAR_X = -0.2283049f;
	private const float NOTE_ACCIDENT_OFFSET_NEAR_X = -0.2503659f;
	private const float NOTE_INTERVAL_ACCIDENT_OFFSET_NEAR_X = -0.2226643f;
	/// <summary>
	/// Seconds between successive notes during playback.
	/// </summary>
	private const float MELODIC_TIME = .3f;
	
	/// <summary>
	/// Staff indexes of the lowest and highest spaces that need no ledger line.
	/// </summary>
	private const int BOTTOM_SPACE_INDEX = 6;
	private const int TOP_SPACE_INDEX = 16;
	private const int TOP_SPACE_GRAND_INDEX = 28;
	private const int MIDDLE_C_INDEX = 17;
	private float topSpaceIndex = TOP_SPACE_INDEX;
	/// <summary>
	/// True while PlaySoundsCoroutine runs; PlaySounds checks it so playback is not restarted.
	/// </summary>
	private bool isPlayingNotes;
	private int playingNoteIndex;
	/// <summary>
	/// The note currently highlighted; NoteOff turns it back to black.
	/// </summary>
	private Transform currentNote;
	private float noteRootOriginalX;
	private float noteIntervalOriginalX;
	
	/// <summary>
	/// The Scales value of the current question, compared with the player's choice.
	/// </summary>
	private int selectedScale;
	
	private CompleteNote[] completeScale;
	
	void Start () {
		// Registers ButtonTouchProcessor with TouchController when the staff starts.
		TouchController.AddTouchProcessor (typeof(ButtonTouchProcessor));
		//adjust some clef specific stuff
		noteFloor = note.position.y;
		// Divides the height from floor to noteRef by the number of steps between the two spaces:
		// if noteRef is 1.0 above the note, the step is 1.0 / (16 − 6) = 0.1. The floor is then
		// lowered by two steps per auxiliar line, so with three lines it drops by 0.6.
		noteSpacing = (noteRef.position.y - noteFloor) / (topSpaceIndex - BOTTOM_SPACE_INDEX);
		noteRef.gameObject.SetActiveRecursively(false);
		
		
		//move floor for notes with auxiliar lines
		noteFloor -= auxiliarLines.Length * 2 * noteSpacing;
		
		// Captured once here, since PositionNote later moves these transforms sideways.
		noteIntervalOriginalX = noteSecond.position.x;
		noteRootOriginalX = note.position.x;
		
		// Each input mode has its own button set, and only the matching one is activated.
		switch (Options.InputMode) {
		case InputModes.MajorMinor:
			buttons = buttonsMajorMinor;
			break;
		case InputModes.Minors:
			buttons = buttonsMinors;
			break;
		case InputModes.GreekModes:
			buttons = buttonsGreekModes;
			break;
		case InputModes.Specials:
			buttons = buttonsSpecials;
			break;
		}
		
		buttons.gameObject.SetActiveRecursively (true);
		
		// The notes stay hidden until Shuffle places them and shows them.
		Hide();
	}
	
	/// <summary>
	/// Started by name from InputMajorMinor; it waits Options.RightTime before the next question.
	/// </summary>
	private IEnumerator DelayedRightShuffle(){
		yield return new WaitForSeconds(Options.RightTime);
		Shuffle ();
	}
	
	/// <summary>
	/// The miss is counted only after Options.ErrorTime has passed, just before the next question.
	/// </summary>
	private IEnumerator DelayedWrongShuffle(){
		yield return new WaitForSeconds(Options.ErrorTime);
		Score.AddMiss ();
		Shuffle ();
	}
	
	/// <summary>
	/// Sets y to noteFloor + noteSpacing × staff index: with a floor of −0.6, a step of 0.1 and
	/// index 10, y is 0.4. For None the accidental is hidden and x stays at normalX; otherwise the
	/// matching texture is shown and the note moves right by accidentOffset. The note is then made
	/// visible and its ledger lines are updated.
	/// </summary>
	private void PositionNote (Transform noteTransform, Transform accidentTransform, CompleteNote note, Accidents accident, float normalX, float accidentOffset) {
		int staffNoteIndex = GetNoteStaffIndex (note);
		Vector3 vec3 = noteTransform.position;
		vec3.y = noteFloor + noteSpacing * staffNoteIndex;
		
		//position note and alter notes that have accidents
		switch (accident) {
		case Accidents.None:
			accidentTransform.gameObject.SetActiveRecursively (false);
			vec3.x = normalX;
			break;
		case Accidents.Sharp:
			accidentTransform.gameObject.SetActiveRecursively (true);
			accidentTransform.renderer.material.mainTexture = accidentTextures[0];
			vec3.x = normalX + accidentOffset;
			break;
		case Accidents.Flat:
			accidentTransform.gameObject.SetActiveRecursively (true);
			accidentTransform.renderer.material.mainTexture = accidentTextures[1];
			vec3.x = normalX + accidentOffset;
			break;
		case Accidents.Natural:
			accidentTransform.gameObject.SetActiveRecursively (true);
			accidentTransform.renderer.material.mainTexture = accidentTextures[2];
			vec3.x = normalX + accidentOffset;
			break;
		}
		
		//position note
		noteTransform.position = vec3;
		
		//present the note
		noteTransform.renderer.enabled = true;
		
		UpdateAuxiliarLines (noteTransform, note);
	}
	
	/// <summary>
	/// Counts the entries with no accidental in NoteArrays.AllNotes, starting at the clef's offset,
	/// until it reaches the first entry with the same letter and octave. The result is a diatonic
	/// step count in which the accidental is ignored, so C4 and C#4 get the same index. If the
	/// entries were C, C#, D, D#, E, then E would get 2; a note with no match gets the count of all
	/// remaining natural entries.
	/// </summary>
	private int GetNoteStaffIndex (CompleteNote note) {
		int noteIndex = 0;
		for (int i = NoteArrays.NoteOffsetForClef[(int)Options.Clef]; i < NoteArrays.AllNotes.Length; i++) {
			CompleteNote ni = NoteArrays.AllNotes[i];
			if (ni.Note == note.Note && ni.Octave == note.Octave) {
				break;
			}
			if (ni.Accident == Accidents.None)
				noteIndex ++;
		}
		
		return noteIndex;
	}
	
	/// <summary>
	/// Plays the clip without interrupting clips already sounding on this AudioSource.
	/// </summary>
	private void SoundNote (int index) {
		audio.PlayOneShot (noteAudios [index]);
	}
	
	public void Shuffle() {
		// Resets the first note's colour to black before the new question.
		currentNote = note;
		NoteOff();
		
		//select random scale
		switch (Options.InputMode.ToString ()) {
		case "MajorMinor":
			selectedScale = Random.Range(0, 2);
			break;
		case "Minors":
			selectedScale = Random.Range(2, 5);
			break;
		case "GreekModes":
			selectedScale = Random.Range(5, 12);
			break;
		case "Specials":
			selectedScale = Random.Range(12, 20);
			break;
		}

		
		//select and parse a random scale
		
		int root = Random.Range(0, NoteArrays.Scales[selectedScale].Length);
		
		// The root is drawn uniformly from the indexes of NoteArrays.Scales[selectedScale].
		completeScale = NoteArrays.GetScaleInClef(selectedScale, root, Options.Clef);

		//movement
		if (Options.Type == Types.DescMelodic || (Options.Type == Types.Random && Random.Range(0, 2) < 1)) {
			// Reversed for DescMelodic, and half the time for Random, before positioning, so that
			// completeScale[0] is always drawn on the first note object and played first.
			Array.Reverse(completeScale);
		}
		//end movement
		
		//burst notes in case we need more
		while(notesList.Count < completeScale.Length - 2) {
			// The first and last notes use note and noteSecond, so Length − 2 clones are needed:
			// an 8-note scale needs 6. Each clone copies the template's parent and transform and
			// starts uncoloured.
			Transform newNote = Instantiate(note, note.position, note.rotation) as Transform;
			newNote.parent = note.parent;
			newNote.position = note.position;
			newNote.rotation = note.rotation;
			newNote.localScale = note.localScale;
			currentNote = newNote;
			NoteOff();
			
			notesList.Add(newNote);
		}
		
		//Start position first note
		float accidentOffset = NOTE_ACCIDENTED_OFFSET * 7 / (completeScale.Length - 1f);
		
		// accidentOffset, computed above, is NOTE_ACCIDENTED_OFFSET × 7 / (Length − 1): unchanged
		// for 8 notes and halved for 15, so longer, tighter scales get a smaller shift.
		allNotesList.Clear();
		allNotesList.Add(note);
		rootNote = completeScale[0];
		PositionNote(note, noteAccident, rootNote, rootNote.Accident, noteRootOriginalX, accidentOffset);
		
		//Position other notes of the scale
		float diff = noteIntervalOriginalX - noteRootOriginalX;
		float offset = diff / (completeScale.Length - 1);

		for (int i = 0; i < completeScale.Length - 2; i++) {
			Transform t = notesList[i];
			t.gameObject.SetActiveRecursively(true);
			float normalX = noteRootOriginalX + (i + 1) * offset;
			// Clones of note are expected to carry a child named "Accident".
			Transform accidentTransform = t.FindChild("Accident");
			CompleteNote scaleNote = completeScale[i + 1];
			PositionNote(t, accidentTransform, scaleNote, scaleNote.Accident, normalX, accidentOffset);
			allNotesList.Add(t);
		}
		
		//deactivate last
		for (int i = completeScale.Length - 2; i < notesList.Count; i++) {
			// Clones left over from a longer earlier scale are hidden.
			Transform t = notesList[i];
			t.gameObject.SetActiveRecursively(false);
		}
		
		//Position the second note
		allNotesList.Add(noteSecond);

		// The last scale note always sits at noteSecond's original X.
		intervalNote = completeScale[completeScale.Length - 1];
		PositionNote(noteSecond, noteSecondAccident, intervalNote, intervalNote.Accident, noteIntervalOriginalX, accidentOffset);

		Show();
		// Stopping first clears isPlayingNotes and ends any earlier playback, so that PlaySounds
		// is not skipped.
		StopSounds();
		PlaySounds();
		
		// Sends Unlock to every component under the active button set.
		buttons.BroadcastMessage ("Unlock");
	}
	
	/// <summary>
	/// Clears the previous highlight, then colours every renderer under the note magenta except the
	/// ledger lines.
	/// </summary>
	private void NoteOn(int index) {
		NoteOff();
		
		Transform note = allNotesList[index];
		currentNote = note;
		
		Renderer[] renderers = note.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renderers)
		{
			if(r.gameObject.name!="AuxiliarLine") {
            	r.material.color=Color.magenta;
			}
        }
	}
	
	/// <summary>
	/// Ledger lines named AuxiliarLine keep their own colour.
	/// </summary>
	private void NoteOff() {
		if (currentNote != null) {
			Renderer[] rRenderers = currentNote.GetComponentsInChildren<Renderer>();
			foreach (Renderer r in rRenderers) {
				if(r.gameObject.name!="AuxiliarLine"){
					r.material.color=Color.black;
				}
			}
		}
	}
	
	/// <summary>
	/// A tap during playback is ignored. The coroutine is started by name so that StopSounds can
	/// stop it with StopCoroutine(string).
	/// </summary>
	private void PlaySounds() {
		if (isPlayingNotes)
			return;
		StopSounds ();
		
		StartCoroutine ("PlaySoundsCoroutine");
	}
	
	/// <summary>
	/// The first note sounds at once and each later one after MELODIC_TIME: for 8 notes the last
	/// sounds at 2.1 s and playback stops at 2.4 s.
	/// </summary>
	private IEnumerator PlaySoundsCoroutine() {
		playingNoteIndex = 0;
		float time = MELODIC_TIME;
		
		isPlayingNotes = true;
		SoundNote (NoteArrays.GetIndexOfNote (completeScale [0]));
		NoteOn(0);
		while (playingNoteIndex < completeScale.Length - 1) {
			yield return new WaitForSeconds (time);
			playingNoteIndex ++;
			
			SoundNote (NoteArrays.GetIndexOfNote (completeScale [playingNoteIndex]));
			NoteOn(playingNoteIndex);
		}
		
		// The last note stays highlighted for one more interval before StopSounds clears it.
		yield return new WaitForSeconds (time);
		
		StopSounds ();
	}
	
	private void StopSounds() {
		NoteOff();
		isPlayingNotes = false;
		StopCoroutine ("PlaySoundsCoroutine");
	}
	
	/// <summary>
	/// Collects the note's children named AuxiliarLine into three slots; the second loop uses all
	/// three, so each note object needs three such children.
	/// </summary>
	private void UpdateAuxiliarLines(Transform note, CompleteNote completeNote) {
		Transform[] auxiliarLines = new Transform[3];
		int i = 0;
		for (int childIndex = 0; childIndex < note.childCount; childIndex ++){
			Transform o = note.GetChild(childIndex);
			if (o.gameObject.name == "AuxiliarLine")
				auxiliarLines[i++] = o;
		}
		
		int noteIndex = GetNoteStaffIndex (completeNote); 
		
		for (int j = 0; j < auxiliarLines.Length; j++) {
			Transform transform = auxiliarLines[j];
			Vector3 vec3 = transform.position;
			
			// Line j is shown above the staff when the index exceeds topSpaceIndex + 2j, and it
			// sits at topSpaceIndex + 1 + 2j: with topSpaceIndex 16, index 19 shows lines at 17
			// and 19 and hides the third.
			if (noteIndex > topSpaceIndex + j * 2) {
				transform.gameObject.SetActiveRecursively(true);
				vec3.y = noteFloor + noteSpacing * (topSpaceIndex + 1 + j * 2);
				transform.position = vec3;
			} else if (noteIndex < BOTTOM_SPACE_INDEX - j * 2) {
				transform.gameObject.SetActiveRecursively(true);
				vec3.y = noteFloor + noteSpacing * (BOTTOM_SPACE_INDEX - 1 - j * 2);
				transform.position = vec3;
			} else {
				transform.gameObject.SetActiveRecursively(false);
			}
		}
	}
	
	/// <summary>
	/// Hides the two end notes, the auxiliar line arrays and both end accidentals; middle-note
	/// clones are left as they are.
	/// </summary>
	public void Hide() {
		note.renderer.enabled = false;
		noteSecond.renderer.enabled = false;
		
		for (int i = 0; i < auxiliarLines.Length; i++) {
			Transform t = auxiliarLines[i];
			t.gameObject.SetActiveRecursively(false);
			
			t = auxiliarLinesSecond[i];
			t.gameObject.SetActiveRecursively(false);
		}
		
		noteAccident.gameObject.SetActiveRecursively(false);;
		noteSecondAccident.gameObject.SetActiveRecursively(false);;
	}
	
	/// <summary>
	/// Only the end notes are re-enabled here; PositionNote enables the middle notes itself.
	/// </summary>
	public void Show() {
		note.renderer.enabled = true;
		noteSecond.renderer.enabled = true;
	}
	
	/// <summary>
	/// Playback stops before grading. On a wrong pick, the correct button is found as the child
	/// named after selectedScale's number and flashed green beside the red one.
	/// </summary>
	public void InputMajorMinor(int scale, MajorMinorButton button) {
		StopSounds ();
		
		if (selectedScale == scale) {
			button.PunchColor (Color.green);
			Score.AddHit ();
			StartCoroutine("DelayedRightShuffle");
		} else {
			button.PunchColor (Color.red);
			button.audio.Play();
			buttons.FindChild(selectedScale.ToString()).GetComponent<MajorMinorButton>().PunchColor(Color.green);
			StartCoroutine("DelayedWrongShuffle");
		}
	}
	
	/// <summary>
	/// A tap replays the scale unless it is already playing.
	/// </summary>
	void OnTap() {
		PlaySounds ();
	}
}

/*
 * Shows the note chosen earlier, read from Options.Note and Options.Accidents, as its name plus
 * "#" or "b" in a child TextMesh.
 */
using UnityEngine;

public class NoteLabel : MonoBehaviour {
	
	private Notes note;
	private Accidents accident;
	private TextMesh textMesh;
	
	// Use this for initialization
	void Start () {
	
		string acci = string.Empty;
		
		textMesh = GetComponentInChildren<TextMesh>();
		
		note = Options.Note;
		accident = Options.Accidents;
		
		// Natural and None both give no sign.
		if(accident == Accidents.Natural) {
			acci = string.Empty;
		}
		if(accident == Accidents.Sharp) {
			acci = "#";
		}
		if(accident == Accidents.Flat) {
			acci = "b";
		}
		
		textMesh.text = note.ToString()+acci;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

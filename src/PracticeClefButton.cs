/*
 * Saves the tapped clef to Options.Clef and opens the full staff game, where Clef shows it.
 */
using UnityEngine;

public class PracticeClefButton : MonoBehaviour {
	public Clefs clef;
	
	void Start() { 
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {		
		Options.Clef = clef;
		Application.LoadLevel("GameStaffComplete");
	}
}

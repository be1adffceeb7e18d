/*
 * Stores the chosen type, then goes to clef selection, or straight to the hearing game when
 * hearing training is selected.
 */
using UnityEngine;

public class PracticeSelectTypeButton : MonoBehaviour {

	public Types type;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		Options.Type = type;
		string scene = "PracticeSelectClef";
		if(Options.TrainingMode == TrainingModes.Hearing) {
			scene = "GameHearing";
		}
		Application.LoadLevel(scene);
	}
}

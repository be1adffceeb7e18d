/*
 * Saves the tapped training mode to Options and moves on to choosing the exercise type.
 */
using UnityEngine;

public class PracticeTrainingButton : MonoBehaviour {
	
	public TrainingModes trainingMode;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		Options.TrainingMode = trainingMode;
		Application.LoadLevel("PracticeSelectType");
	}
}

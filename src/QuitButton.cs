/*
 * Leaves the current exercise by loading the exercise selection scene on tap.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		Application.LoadLevel("SelectExercise");
	}
}

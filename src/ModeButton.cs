/*
 * Starts practice: a tap sets practice mode and the chosen input mode, then opens the training
 * selection scene.
 */
using UnityEngine;

public class ModeButton : MonoBehaviour
{
	public InputModes mode;
	
	void Start() {	
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		Options.Mode = GameModes.Practice;
		Options.InputMode = mode;
		Application.LoadLevel("PracticeSelectTraining");
	}
}

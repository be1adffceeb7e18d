/*
 * Clears the profile through Profile.Clear and returns to the main menu.
 */
using UnityEngine;

public class ProfileClearButton : MonoBehaviour {
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	
	void OnTap(){
		Profile.Clear();
		Application.LoadLevel("MainMenu");
	}
}

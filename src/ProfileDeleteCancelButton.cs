/*
 * Cancels deletion by calling Profile.Revert and going back to the profile list.
 */
using UnityEngine;

public class ProfileDeleteCancelButton : MonoBehaviour {
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	
	void OnTap(){
		Profile.Revert();
		Application.LoadLevel("SwitchProfile");
	}
}

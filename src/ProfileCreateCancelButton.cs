/*
 * Cancels profile creation, going back to the profile list when profiles exist and to the main
 * menu otherwise.
 */
using UnityEngine;

public class ProfileCreateCancelButton : MonoBehaviour {
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	
	void OnTap(){
		if(Profile.IdsList.Length > 0)
		{
			Application.LoadLevel("SwitchProfile");
		}
		else
		{
			Application.LoadLevel("MainMenu");
		}
	}
}

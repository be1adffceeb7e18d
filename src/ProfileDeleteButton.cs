/*
 * Deletes the profile, then goes to the profile list if any profiles remain, and otherwise to the
 * main menu.
 */
using UnityEngine;

public class ProfileDeleteButton : MonoBehaviour {
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	
	void OnTap(){
		Profile.Delete();
		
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

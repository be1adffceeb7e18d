/*
 * On tap, sends players to pick an existing profile if any exist, and otherwise to create the
 * first one.
 */
using UnityEngine;

public class NewCarrerButton : MonoBehaviour {
	
	void Start() {	
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		if(Profile.IdsList.Length > 0)
		{
			Application.LoadLevel("SwitchProfile");
		}
		else
		{
			Application.LoadLevel("CreateProfile");
		}
	}
}

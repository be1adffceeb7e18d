using UnityEngine;

/// <summary>
/// Steps back one screen in the practice menus; from any scene that is not listed, the tap does
/// nothing.
/// </summary>
public class PracticeBackButton : MonoBehaviour {
	
	public bool comp;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
	}
	void OnTap() {
		
		// The menus run mode, training, type and clef, and each case loads the screen before the
		// current one.
		switch(Application.loadedLevelName) {
			case "PracticeSelectType":
				Application.LoadLevel("PracticeSelectTraining");
				break;
			case "PracticeSelectTraining":
				Application.LoadLevel("PracticeSelectMode");
				break;
			case "PracticeSelectClef":
				Application.LoadLevel("PracticeSelectType");
				break;
		}
		
	}
}

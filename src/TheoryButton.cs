/*
 * Stores the theory file name in Options.TheoryFile and opens the Theory scene, after registering
 * the button tap processor.
 */
using UnityEngine;

public class TheoryButton : MonoBehaviour {
	public string file;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
		gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
	}
	
	void OnTap() {
		Debug.Log("Oi");
		Options.TheoryFile = file;
		Application.LoadLevel("Theory");
	}
}

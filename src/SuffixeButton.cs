/*
 * Shows a chord suffix on its own TextMesh and, on tap, stores it in Options.Suffixes and loads
 * the configured scene.
 */
using UnityEngine;

public class SuffixeButton : MonoBehaviour {
	
	public Suffixes suffixe;
	TextMesh textMesh;
	public string scene;
	
	void Start() {
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
		
		gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
		
		string strsuffixe = string.Empty;
		// Enum names cannot start with a digit or contain parentheses, so _7 and m7_b5_ are
		// spelled out here, and every other suffix shows its enum name.
		if(suffixe == Suffixes._7) { 
			strsuffixe = "7"; 
		}
		else if(suffixe == Suffixes.m7_b5_) {
			strsuffixe = "m7(b5)";
		}
		else {
			strsuffixe = suffixe.ToString();
		}
		
		textMesh = GetComponent<TextMesh>();
		textMesh.text = strsuffixe;
	}
	
	void Update() {
		
	}
	
	void OnTap() {
		Options.Suffixes = suffixe;
		Application.LoadLevel(scene);
	}
}

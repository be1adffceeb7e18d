/*
 * Labels a button with its key name plus an accident sign and, on tap, stores that key in Options
 * and loads the configured scene.
 */
using UnityEngine;

public class MajorTonalityButton : MonoBehaviour {

	public Notes majorTonality;
	public Accidents accident;
	public IntervalQuality interval;


	TextMesh nameOfButton;
	public string scene;

	void Start() {
		
		string acci = string.Empty;
		
		TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
		
		gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
		
		nameOfButton = GetComponentInChildren<TextMesh>();
		
		// Natural and None both show no sign; Sharp appends "#" and Flat appends "b", so a flat
		// key reads as its enum name followed by b.
		if(accident == Accidents.Natural) {
			acci = string.Empty;
		}
		if(accident == Accidents.Sharp) {
			acci = "#";
		}
		if(accident == Accidents.Flat) {
			acci = "b";
		}
		nameOfButton.text = majorTonality.ToString() + acci;
	}
	
	void OnTap() {
		// Both values are set before the scene loads, so the next scene can read them from
		// Options.
		Options.MajorTonality = majorTonality;
		Options.MajorTonalityAccident = accident;
		Application.LoadLevel(scene);	
	}
	
}

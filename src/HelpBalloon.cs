using UnityEngine;

/// <summary>
/// One balloon of a help overlay: its text, shown in the area of textArea.
/// </summary>
public class HelpBalloon : MonoBehaviour {
	public string text;
	public GameObject textArea;
}

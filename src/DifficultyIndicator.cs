using UnityEngine;

public class DifficultyIndicator : MonoBehaviour {
	public bool current = false;
	
	void Start () {
		int difficulty = Options.Difficulty;
		
		if(current)
		{
			var currentMode = Options.InputMode;
			difficulty = Profile.GetInt("Difficulty" + currentMode, 0);
		}
		
		var parent = transform.parent;
		
		if(parent != null)
		{
			var mode = parent.GetComponent<ExerciseModeButton>().mode;
			difficulty = Profile.GetInt("Difficulty" + mode, 0);
		}
		
		string text = Difficulties.Labels[difficulty];
		
		GetComponent<TextMesh>().text = text;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

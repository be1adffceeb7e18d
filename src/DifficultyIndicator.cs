/*
 * Shows a difficulty label on its TextMesh, taking the level from Options, from the current input
 * mode's saved value, or from the parent mode button's saved value.
 */
using UnityEngine;

public class DifficultyIndicator : MonoBehaviour {
	public bool current = false;
	
	void Start () {
		int difficulty = Options.Difficulty;
		
		if(current)
		{
			difficulty = Profile.GetInt("Difficulty" + Options.InputMode, 0);
		}
		
		var parent = transform.parent;
		
		// A parent overrides the current flag, because its ExerciseModeButton mode picks the
		// profile key.
		if(parent != null)
		{
			difficulty = Profile.GetInt("Difficulty" + parent.GetComponent<ExerciseModeButton>().mode, 0);
		}
		
		// The level must be 0 to 3 to index Difficulties.Labels.
		GetComponent<TextMesh>().text = Difficulties.Labels[difficulty];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

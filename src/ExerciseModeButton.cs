/*
 * On tap, sets Options.InputMode, loads that mode's saved difficulty and opens SelectExercise.
 */
using UnityEngine;

public class ExerciseModeButton : MonoBehaviour
{
    public InputModes mode;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        Options.InputMode = mode;
        Options.Difficulty = Profile.GetInt("Difficulty" + mode);
        Application.LoadLevel("SelectExercise");
    }
}

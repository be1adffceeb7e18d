/*
 * On tap, stores this button's difficulty in Options. It goes straight to SelectExercise when that
 * matches the difficulty saved for the current input mode, and to the confirmation scene
 * otherwise.
 */
using UnityEngine;

public class DifficultyButton : MonoBehaviour
{
    public int difficulty;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        Options.Difficulty = difficulty;
        if (Profile.GetInt("Difficulty" + Options.InputMode) ==Options.Difficulty)
            Application.LoadLevel("SelectExercise");
        else
            Application.LoadLevel("ChangeDifficultyConfirm");
       
    }
}

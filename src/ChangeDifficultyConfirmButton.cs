/*
 * Confirms a difficulty change. On tap it saves Options.Difficulty under a per-input-mode key,
 * resets that mode's LastLevel to 0 and opens SelectExercise.
 */
using UnityEngine;

public class ChangeDifficultyConfirmButton : MonoBehaviour
{

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        Profile.SetInt("Difficulty" + Options.InputMode, Options.Difficulty);
        Profile.SetInt("LastLevel" + Options.InputMode, 0);
        Application.LoadLevel("SelectExercise");
    }
}

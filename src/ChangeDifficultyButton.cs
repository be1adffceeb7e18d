/*
 * When tapped, stores the input mode of the parent's ExerciseModeButton in Options and opens the
 * SelectDifficulty scene.
 */
using UnityEngine;

public class ChangeDifficultyButton : MonoBehaviour
{
    public int difficulty;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        InputModes mode = transform.parent.GetComponent<ExerciseModeButton>().mode;
        Options.InputMode = mode;
        Application.LoadLevel("SelectDifficulty");
    }
}

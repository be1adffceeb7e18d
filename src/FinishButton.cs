/*
 * Opens the PracticeReport scene when tapped.
 */
using UnityEngine;

public class FinishButton : MonoBehaviour
{
    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        Application.LoadLevel("PracticeReport");
    }
}

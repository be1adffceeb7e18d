/*
 * A Yes or No button on the exit alert. Either one deactivates the assigned alert object, and Yes
 * also quits the application.
 */
using UnityEngine;

public class ExitButtonConfirmation : MonoBehaviour
{
    public enum ButtonType { Yes, No }
    public ButtonType type;
    public GameObject alert;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void OnTap()
    {
        alert.gameObject.SetActiveRecursively(false);
        if (type == ButtonType.Yes)
            Application.Quit();
    }
}

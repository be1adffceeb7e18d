/*
 * Shows the exit alert when tapped and freezes game time. The next mouse press afterwards clears
 * visible and restores the time scale. This class does not hide the alert after showing it.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour
{
    public GameObject alert;
    public bool showOnStart;

    bool wasvisible, visible, justShown;

    void Awake()
    {
        // The alert starts hidden.
        alert.gameObject.SetActiveRecursively(false);
    }

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
    }

    void Update()
    {
        if (visible != wasvisible)
        {
            wasvisible = visible;
        }

        // Skips the click check on the frame the alert opened, so the opening press does not count
        // as the closing one.
        if (justShown)
        {
            justShown = false;
            return;
        }

        if (visible && Input.GetMouseButtonDown(0))
        {
            visible = false;
            Time.timeScale = 1;
        }
    }

    void OnTap()
    {
        alert.gameObject.SetActiveRecursively(true);
        justShown = true;
        Time.timeScale = 0;
        visible = true;
    }
}

/*
 * Loads the scene named in scene when tapped, after moving onto the button layer.
 */
using UnityEngine;

public class GoButton : MonoBehaviour
{
    public string scene;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
        gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
    }

    void OnTap()
    {
        Application.LoadLevel(scene);
    }
}

/*
 * Answers every touch by calling TouchController.Block and reports the touch as handled.
 */
using UnityEngine;

public class BackGroundBlocking : TouchProcessor
{
    public override bool ProcessTouch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase)
    {
        //Block all biggest ranged touch
        TouchController.Block();
        return true;
    }
}

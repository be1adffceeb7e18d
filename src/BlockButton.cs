using UnityEngine;

/// <summary>
/// This script is a button that blocks all other big touchs
/// </summary>
public class BlockButton : MonoBehaviour 
{
    
	// Use this for initialization
	void Start () 
    {
        // Only registers the blocking processor. This button has no tap handler.
        TouchController.AddTouchProcessor(typeof(BackGroundBlocking));
    }
}

using UnityEngine;

/// <summary>
/// Takes the touches that TouchController offers it; true claims the touch.
/// </summary>
public abstract class TouchProcessor {
	public abstract bool ProcessTouch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase);
}

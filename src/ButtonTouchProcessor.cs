using UnityEngine;

/// <summary>
/// Sends OnTap to the button on the "Button" layer that a touch begins on.
/// </summary>
public class ButtonTouchProcessor : TouchProcessor {
	public static string layerName = "Button";

	public override bool ProcessTouch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase) {
		RaycastHit hit;
		if (phase != TouchPhase.Began
			|| !Physics.Raycast(Camera.main.ScreenPointToRay(position), out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer(layerName)))
			return false;

		hit.collider.SendMessage("OnTap", SendMessageOptions.DontRequireReceiver);
		return true;
	}
}

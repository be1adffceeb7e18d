using UnityEngine;

/// <summary>
/// GUI drawn in one reference size, WIDTH by HEIGHT, scaled to fill the screen.
/// </summary>
public class GUIHelper {
	public const float WIDTH = 1024;
	public const float HEIGHT = 768;

	public static void MakeRelative() {
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / WIDTH, Screen.height / HEIGHT, 1));
	}

	public static Rect GetFullscreenRect() {
		return new Rect(0, 0, WIDTH, HEIGHT);
	}

	//Where the placeholder's renderer shows through the main camera, y running down
	public static Rect PlaceholderToRect(GameObject placeholder) {
		Bounds bounds = placeholder.GetComponent<Renderer>().bounds;
		Vector3 min = Camera.main.WorldToScreenPoint(bounds.min);
		Vector3 max = Camera.main.WorldToScreenPoint(bounds.max);
		float scaleX = WIDTH / Screen.width;
		float scaleY = HEIGHT / Screen.height;
		return new Rect(min.x * scaleX, (Screen.height - max.y) * scaleY, (max.x - min.x) * scaleX, (max.y - min.y) * scaleY);
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns the mouse into a touch, finger 0, each frame and offers it to the processors in the order
/// they were added, BackGroundBlocking last, until one claims it. A screen starts with none.
/// </summary>
public class TouchController : MonoBehaviour {
	public List<TouchProcessor> processors = new List<TouchProcessor>();

	private bool blocked;
	private int ignoreUntilFrame = -1;
	private Vector2 lastPosition;

	static TouchController Get() {
		TouchController controller = (TouchController)FindObjectOfType(typeof(TouchController));
		if (controller == null)
			controller = new GameObject("TouchController").AddComponent<TouchController>();
		return controller;
	}

	//One processor of each type, each new one before BackGroundBlocking
	public static void AddTouchProcessor(Type type) {
		TouchController controller = Get();
		foreach (TouchProcessor p in controller.processors)
			if (p.GetType() == type)
				return;
		int last = controller.processors.FindIndex(p => p is BackGroundBlocking);
		controller.processors.Insert(last < 0 ? controller.processors.Count : last, (TouchProcessor)Activator.CreateInstance(type));
	}

	//Keeps the current touch from every processor until it ends
	public static void Block() {
		Get().blocked = true;
	}

	public static void IgnoreTouchsUntilNextFrame() {
		Get().ignoreUntilFrame = Time.frameCount + 1;
	}

	void Update() {
		TouchPhase phase;
		Vector2 position = Input.mousePosition;
		if (Input.GetMouseButtonDown(0)) {
			phase = TouchPhase.Began;
			lastPosition = position;
		} else if (Input.GetMouseButtonUp(0)) {
			phase = TouchPhase.Ended;
		} else if (Input.GetMouseButton(0)) {
			phase = position.x == lastPosition.x && position.y == lastPosition.y ? TouchPhase.Stationary : TouchPhase.Moved;
		} else {
			return;
		}

		Vector2 delta = position - lastPosition;
		lastPosition = position;
		if (!blocked && Time.frameCount > ignoreUntilFrame)
			foreach (TouchProcessor p in processors)
				if (p.ProcessTouch(0, position, delta, phase))
					break;

		if (phase == TouchPhase.Ended)
			blocked = false;
	}
}

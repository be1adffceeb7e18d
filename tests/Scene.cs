using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh and builds the objects that its scene would hold.
public abstract class Scene {
	protected StringWriter log = new StringWriter();
	static int placed;

	protected Scene() {
		Host.Reset();
		Console.SetOut(log);
	}

	protected string[] Log() {
		return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static GameObject Make(string name, Component parent, params Type[] components) {
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent != null ? parent.transform : null;
		return go;
	}

	// A tap button on the Button layer, each at a place of its own, seen by a camera.
	protected static T Button<T>(Component parent = null, params Type[] components) where T : Component {
		if (Camera.main == null)
			Make("Camera", null, typeof(Camera)).transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10);
		GameObject go = Make(typeof(T).Name, parent, components);
		go.AddComponent<BoxCollider>();
		go.layer = LayerMask.NameToLayer("Button");
		go.transform.position = new Vector3(20 + 30 * (placed++ % 30), 100, 0);
		return go.AddComponent<T>();
	}

	protected static void Tap(Component button) {
		Host.Click(button.transform.position);
	}
}

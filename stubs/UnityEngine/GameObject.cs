// Stands in for Unity's engine: GameObject, a scene's object with its components.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {
		/// <summary>
		/// This stub takes any int, where Unity's layer setter takes only 0 to 31.
		/// </summary>
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name, params Type[] components) {
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
			foreach (Type type in components)
				AddComponent(type);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActiveRecursively(bool state) {
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		/// <summary>
		/// Unity runs a new script's Awake inside AddComponent; this stub puts it off to the next
		/// Host.Frame.
		/// </summary>
		public Component AddComponent(Type type) {
			return Attach((Component)Activator.CreateInstance(type));
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// Scripts wait in Host.pending for their Awake and Start.
		Component Attach(Component component) {
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Host.pending.Add(component);
			return component;
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name);
			copy.layer = layer;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (c != transform)
					copy.Attach(c.Clone());
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		public Component GetComponent(Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T GetComponentInChildren<T>() where T : Component {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		// Those on active objects only, this one first, then its children depth first.
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) where T : Component {
			if (!activeInHierarchy)
				return;
			foreach (Component c in components)
				if (c is T)
					found.Add((T)c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found);
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			Require(Receive(methodName), methodName, options);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			Require(Broadcast(methodName), methodName, options);
		}

		static void Require(bool received, string methodName, SendMessageOptions options) {
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		bool Broadcast(string methodName) {
			bool received = Receive(methodName);
			foreach (Transform child in transform.children)
				received |= child.gameObject.Broadcast(methodName);
			return received;
		}

		// Every script on an active object that has the method gets it.
		bool Receive(string methodName) {
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components)
					received |= Host.Call(c, methodName);
			return received;
		}
	}
}

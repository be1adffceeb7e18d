// Stands in for Unity's engine: Component, Transform, Behaviour and MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		internal virtual Component Clone() {
			return (Component)MemberwiseClone();
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			return gameObject.GetComponentsInChildren<T>();
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.SendMessage(methodName, options);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.BroadcastMessage(methodName, options);
		}
	}

	public class Transform : Component {
		/// <summary>
		/// Rotation and localScale are plain fields here: a parent's rotation or scale does not
		/// turn or size its children, as Unity's do.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		Vector3 worldPosition;
		Transform parentTransform;

		// Moving a transform carries its children along.
		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position += delta;
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		/// <summary>
		/// This stub matches only a direct child's whole name, where Unity's lookup also takes a
		/// slash-separated path.
		/// </summary>
		public Transform FindChild(string name) {
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Switching enabled here calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the named IEnumerator method of this script up to its first yield; Host.Frame goes on with it.
		public void StartCoroutine(string methodName) {
			// This stub returns nothing, where Unity's StartCoroutine returns a Coroutine.
			Host.StartCoroutine(this, (IEnumerator)Host.Find(GetType(), methodName).Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName) {
			Host.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}

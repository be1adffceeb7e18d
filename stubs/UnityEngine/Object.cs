// Stands in for Unity's engine: Object, the base of all that a scene holds.
using System;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// As in Unity, an object that the engine has removed compares equal to null.
		public static bool operator ==(Object a, Object b) {
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return base.Equals(other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		static bool IsNull(Object o) {
			return (object)o == null || o.destroyed;
		}

		// A copy of the object with its components' field values and its children.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject copy = (component != null ? component.gameObject : (GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (component == null)
				return copy;
			return copy.GetComponent(component.GetType());
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject g in Host.objects) {
				Component c = g.activeInHierarchy ? g.GetComponent(type) : null;
				if (c != null)
					return c;
			}
			return null;
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject;
			(g != null ? g : ((Component)target).gameObject).kept = true;
		}
	}
}

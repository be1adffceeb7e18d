// Stands in for Unity's engine: what draws, sounds, plays and is hit by a ray. Nothing is drawn or
// heard: each keeps what it was last told, for a host to read.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class GUISkin : Object {
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;

		public Material() {
		}

		public Material(Material source) {
			color = source.color;
			mainTexture = source.mainTexture;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();

		// A placeholder's quad: its transform's position and scale.
		public Bounds bounds {
			get { return new Bounds(transform.position, transform.localScale); }
		}

		internal override Component Clone() {
			Renderer copy = (Renderer)base.Clone();
			copy.material = new Material(material);
			return copy;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, mute, isPlaying;
		public float volume = 1;
		// What it played last, by Play or PlayOneShot.
		public AudioClip lastPlayed;

		public void Play() {
			isPlaying = true;
			lastPlayed = clip;
		}

		public void PlayOneShot(AudioClip clip) {
			lastPlayed = clip;
		}
	}

	public class Animation : Behaviour {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	// Looks along z from its position, at the screen's centre; one world unit to one pixel unless
	// orthographicSize sets the half height that the screen shows.
	public class Camera : Behaviour {
		public float orthographicSize;

		public static Camera main {
			get { return (Camera)Object.FindObjectOfType(typeof(Camera)); }
		}

		float PixelsPerUnit() {
			return orthographicSize > 0 ? Screen.height / (2 * orthographicSize) : 1;
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * (1 / PixelsPerUnit());
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 offset = (position - transform.position) * PixelsPerUnit();
			return new Vector3(offset.x + Screen.width / 2f, offset.y + Screen.height / 2f, position.z - transform.position.z);
		}
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public Vector3 center = Vector3.zero, size = Vector3.one;

		public Bounds bounds {
			get {
				Vector3 scale = transform.localScale;
				Vector3 position = transform.position + new Vector3(center.x * scale.x, center.y * scale.y, center.z * scale.z);
				return new Bounds(position, new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z));
			}
		}
	}

	public static class Physics {
		// The nearest box on an active object of the mask's layers.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) {
			hitInfo = new RaycastHit();
			foreach (GameObject g in Host.objects) {
				BoxCollider box = g.GetComponent<BoxCollider>();
				float d;
				if (box != null && g.activeInHierarchy && (layerMask & 1 << g.layer) != 0 && box.bounds.IntersectRay(ray, out d) && d <= distance) {
					distance = d;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// Draws nothing: it keeps what the last OnGUI drew, for a host to read.
	public static class GUI {
		public static GUISkin skin;
		public static int depth;
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static List<Drawn> drawn = new List<Drawn>();

		public class Drawn {
			public string call, text;
			public Rect position;
			public Texture image;
			public Color color;
		}

		static void Draw(string call, Rect position, Texture image, string text) {
			Drawn d = new Drawn();
			d.call = call;
			d.position = position;
			d.image = image;
			d.text = text;
			d.color = color;
			drawn.Add(d);
		}

		// True when the mouse went down on it this frame.
		public static bool Button(Rect position, string text) {
			Draw("Button", position, null, text);
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(mouse.x / matrix.m00, (Screen.height - mouse.y) / matrix.m11));
		}

		public static void DrawTexture(Rect position, Texture image) {
			Draw("DrawTexture", position, image, null);
		}

		public static string TextArea(Rect position, string text) {
			Draw("TextArea", position, null, text);
			return text;
		}
	}
}

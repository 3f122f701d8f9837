// Stand-in for the Unity engine (Unity cannot run here): the components and assets the scripts use.
// Nothing is drawn or heard: art and sound are empty named placeholders, and sound is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Texture : Object { }

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy () {
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	// Keeps its bools and triggers (a trigger reads as a bool that was set).
	public class Animator : Behaviour {
		Dictionary<string, bool> values = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) {
			values[name] = value;
		}

		public void SetTrigger (string name) {
			values[name] = true;
		}

		public bool GetBool (string name) {
			return values.TryGetValue(name, out bool value) && value;
		}

		internal override Component Copy () {
			Animator copy = (Animator)base.Copy();
			copy.values = new Dictionary<string, bool>(values);
			return copy;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Console.WriteLine("sound: " + clip?.name);
		}

		public void Play () {
			isPlaying = true;
			Console.WriteLine("music: " + name + " play");
		}

		public void Pause () {
			isPlaying = false;
			Console.WriteLine("music: " + name + " pause");
		}
	}

	public class Camera : Behaviour {
		// The first active object with a Camera.
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && go.activeInHierarchy) return camera;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Component { }

	// A box of the given size around the object's position plus offset.
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal bool Overlaps (Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x + offset.x - b.x - other.offset.x) < (size.x + other.size.x) / 2
				&& Math.Abs(a.y + offset.y - b.y - other.offset.y) < (size.y + other.size.y) / 2;
		}
	}
}

// Stand-in for the Unity engine (Unity cannot run here): objects, components and transforms,
// only as far as the game's scripts use them. The frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = Engine.Copy(original, null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj) {
			if (obj != null) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad (Object obj) {
			((GameObject)obj).keep = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep, gone;

		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components)
				if (c is T found) return found;
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)Attach(new T());
		}

		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Active objects only; "a/b" finds b whose parent is a.
		public static GameObject Find (string path) {
			string[] parts = path.Split('/');
			foreach (GameObject go in Engine.objects) {
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && go.activeInHierarchy) return go;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy () {
			return (Component)MemberwiseClone();
		}
	}

	// Position is the parent's position plus localPosition; no rotation or scale is applied.
	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public void Translate (float x, float y, float z) {
			localPosition = localPosition + new Vector3(x, y, z);
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray().GetEnumerator();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time });
		}

		public static void print (object message) {
			Console.WriteLine(message);
		}

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}
}

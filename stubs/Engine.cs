// Stand-in for the game engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members that src/ calls, plus a few that the host in Host.cs uses. It renders nothing: frames,
// scene loading, coroutines and messages are driven by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute {

		public AddComponentMenu (string menuName) {
		}
	}

	public class GameObject {

		public string name;
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name) : this(name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) {
				Host.objects.Add(this);
			}
		}

		public bool activeSelf {
			get { return active; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		/// <summary>
		/// Only sets the flag; Unity would also call OnDisable or OnEnable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent (Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T[] GetComponents<T> () where T : Component {
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Creates the component without calling Awake or OnEnable, which Unity calls at once when
		/// a component is added to an active object.
		/// </summary>
		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name on every behaviour of this object that has it; one that
		/// returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>()) {
				Host.Call(behaviour, methodName, value);
			}
		}
	}

	public class Component {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {

		/// <summary>
		/// A plain field: setting it calls no OnEnable or OnDisable, unlike Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Run(this, routine, null);
		}

		public void StartCoroutine (string methodName) {
			Host.Run(this, Host.Invoke(this, methodName, null) as IEnumerator, methodName);
		}

		public void StopCoroutine (string methodName) {
			Host.Stop(this, methodName);
		}

		public void Invoke (string methodName, float time) {
			Host.Run(this, Host.Later(this, methodName, time), null);
		}

		public static void print (object message) {
			Host.Out.WriteLine(message);
		}
	}

	public class Transform : Component {

		public Vector3 position;
		Vector3 angles;

		/// <summary>Read back in 0..360 on each axis.</summary>
		public Vector3 eulerAngles {
			// Returns the angles as last set, wrapped; Unity derives them from the rotation, which
			// can give a different but equal triplet.
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion rotation {
			get { return Quaternion.Euler(angles); }
		}

		public Matrix4x4 localToWorldMatrix {
			get { return new Matrix4x4(position, rotation); }
		}

		/// <summary>
		/// Adds the angles per axis; Unity composes the turn with the current rotation, which gives
		/// the same result only in simple cases, such as turning about y from a rotation about y
		/// alone.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			eulerAngles = angles + eulers;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		static float Wrap (float angle) {
			angle %= 360;
			if (angle < 0) {
				angle += 360;
			}
			return angle >= 360 ? 0 : angle;
		}
	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		internal static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal static Vector3 Scale (Vector3 a, float f) {
			return new Vector3(a.x * f, a.y * f, a.z * f);
		}

		public override string ToString () {
			return "(" + Number(x) + ", " + Number(y) + ", " + Number(z) + ")";
		}

		/// <summary>Two decimals, with no minus sign on a value that rounds to zero.</summary>
		internal static string Number (float value) {
			double rounded = Math.Round(value, 2);
			return (rounded == 0 ? 0 : rounded).ToString("F2", CultureInfo.InvariantCulture);
		}
	}

	public struct Quaternion {

		public float x;
		public float y;
		public float z;
		public float w;

		/// <summary>Rotates z degrees around z, then x around x, then y around y.</summary>
		internal static Quaternion Euler (Vector3 angles) {
			double half = Math.PI / 360;
			double cx = Math.Cos(angles.x * half), sx = Math.Sin(angles.x * half);
			double cy = Math.Cos(angles.y * half), sy = Math.Sin(angles.y * half);
			double cz = Math.Cos(angles.z * half), sz = Math.Sin(angles.z * half);
			Quaternion q;
			q.x = (float)(cy * sx * cz + sy * cx * sz);
			q.y = (float)(sy * cx * cz - cy * sx * sz);
			q.z = (float)(cy * cx * sz - sy * sx * cz);
			q.w = (float)(cy * cx * cz + sy * sx * sz);
			return q;
		}

		internal Vector3 Apply (Vector3 v) {
			Vector3 axis = new Vector3(x, y, z);
			Vector3 t = Vector3.Scale(Vector3.Cross(axis, v), 2);
			return v + Vector3.Scale(t, w) + Vector3.Cross(axis, t);
		}
	}

	/// <summary>A translation and a rotation; the default value leaves points where they are.</summary>
	public struct Matrix4x4 {

		Vector3 translation;
		Quaternion rotation;

		internal Matrix4x4 (Vector3 translation, Quaternion rotation) {
			this.translation = translation;
			this.rotation = rotation;
		}

		internal Vector3 MultiplyPoint (Vector3 point) {
			return rotation.Apply(point) + translation;
		}
	}

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }

		public override string ToString () {
			return "(" + Vector3.Number(r) + ", " + Vector3.Number(g) + ", " + Vector3.Number(b) + ", " + Vector3.Number(a) + ")";
		}
	}

	public class Material {

		public Color color = Color.white;
	}

	public class Renderer : Component {

		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {

		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour {
	}

	public static class Time {

		public static float timeScale = 1;
		public static float deltaTime;
	}

	/// <summary>
	/// Has only R and Escape, unlike Unity's full key list.
	/// </summary>
	public enum KeyCode {
		R,
		Escape
	}

	public static class Input {

		public static bool GetKeyDown (KeyCode key) {
			return Host.keyDown == key;
		}

		public static bool GetKeyUp (KeyCode key) {
			return Host.keyUp == key;
		}
	}

	public static class Application {

		public static void LoadLevel (int index) {
			Host.Load(index);
		}

		public static void OpenURL (string url) {
			Host.Out.WriteLine("open: " + url);
		}

		public static void Quit () {
			Host.quit = true;
			Host.Out.WriteLine("quit");
		}
	}

	/// <summary>
	/// Values live in Host.prefs in memory for one run only, whereas Unity saves them on the
	/// device.
	/// </summary>
	public static class PlayerPrefs {

		public static int GetInt (string key) {
			int value;
			return Host.prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Host.prefs[key] = value;
		}
	}

	public static class Random {

		public static int Range (int min, int max) {
			return Host.random.Next(min, max);
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Gizmos {

		public static Matrix4x4 matrix;
		public static Color color;

		public static void DrawCube (Vector3 center, Vector3 size) {
			Host.Out.WriteLine("gizmo cube: pos=" + matrix.MultiplyPoint(center) + " size=" + size + " color=" + color);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {

		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {

		public int buildIndex;
	}

	public static class SceneManager {

		public static void LoadScene (int sceneBuildIndex) {
			Host.Load(sceneBuildIndex);
		}

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Host.level };
		}
	}
}

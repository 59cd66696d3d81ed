// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI), written for this project because Unity
// cannot be had here. It holds only what the game's scripts, the other stand-ins and the start call, and behaves plainly
// as Unity does: objects and components, messages by name, Invoke, coroutines, scaled time, scenes, input, PlayerPrefs,
// the ground plane under wheels and the forces of a rigidbody. Nothing is drawn and no sound is heard: what plays is
// printed. Host is the host's handle: the start registers scenes with it, runs frames, presses keys and moves the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// A deep copy: references inside the copied hierarchy point at the copies.
		public static Object Instantiate (Object original) {
			// Only a GameObject can be copied here, unlike Unity, which also copies a single
			// component or asset. Component fields, public and private, are set after every copy
			// exists, so references into the copied hierarchy, also inside arrays, point at the
			// copies, while any other reference is shared. Transforms are rebuilt from position,
			// angles and scale instead.
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, null, copies);
			foreach (KeyValuePair<Object, Object> pair in copies) {
				for (Type type = pair.Key.GetType (); pair.Key is Component && !(pair.Key is Transform) && type != typeof (Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						field.SetValue (pair.Value, Map (field.GetValue (pair.Key), copies));
					}
				}
			}
			copy.name = source.name + "(Clone)";
			Host.Wake (copy);
			return copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.SetParent (parent, false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.localScale = source.transform.localScale;
			copies [source] = copy;
			copies [source.transform] = copy.transform;
			foreach (Component component in source.components.Where (c => !(c is Transform))) {
				Component added = (Component)Activator.CreateInstance (component.GetType ());
				added.gameObject = copy;
				copy.components.Add (added);
				copies [component] = added;
			}
			foreach (Transform child in source.transform.children) {
				Copy (child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static object Map (object value, Dictionary<Object, Object> copies) {
			Object copy;
			if (value is Object && copies.TryGetValue ((Object)value, out copy)) {
				return copy;
			}
			Object[] array = value as Object[];
			if (array == null) {
				return value;
			}
			Array mapped = (Array)array.Clone ();
			for (int i = 0; i < array.Length; i++) {
				mapped.SetValue (Map (array [i], copies), i);
			}
			return mapped;
		}

		/// <summary>
		/// Unlike Unity, removal here happens at once rather than at the end of the frame, a
		/// component passed in is ignored, and no OnDisable or OnDestroy is sent.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject == null || gameObject.destroyed) {
				return;
			}
			if (gameObject.transform.parent != null) {
				gameObject.transform.parent.children.Remove (gameObject.transform);
			}
			gameObject.destroyed = true;
			Host.objects.Remove (gameObject);
			gameObject.transform.children.ToList ().ForEach (child => Destroy (child.gameObject));
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return (T)FindObjectOfType (typeof (T));
		}

		// Active objects only: an inactive panel is not found.
		public static Object FindObjectOfType (Type type) {
			return Host.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		internal bool active = true, kept, prefab, destroyed;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Host.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		// In the loaded scene: not destroyed, and not a prefab kept out of it.
		internal bool live {
			get {
				Transform root = transform;
				while (root.parent != null) {
					root = root.parent;
				}
				return !destroyed && !root.gameObject.prefab;
			}
		}

		public void SetActive (bool value) {
			if (value == active) {
				return;
			}
			if (!value) {
				Host.Disable (this);
			}
			active = value;
			Host.Wake (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			Host.Wake (this);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Only an exact name matches here; Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find (string name) {
			return Host.Objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.Objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);
		}

		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (Component component in components.ToArray ()) {
				received |= Host.Send (component, methodName, value);
			}
			if (!received) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		internal bool awake, started, enabledSent;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Host.invokes.Add (new Host.Call { owner = this, method = methodName, due = Time.time + time, rate = -1 });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.invokes.Add (new Host.Call { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName = null) {
			Host.invokes.RemoveAll (c => c.owner == this && (methodName == null || c.method == methodName));
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add (coroutine);
			Host.Step (coroutine);
			return coroutine;
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	// Rotation is left out of the math: up is world up and a point is made local by its offset alone.
	public class Transform : Component {
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		/// <summary>
		/// localScale starts at zero here, not at one as in Unity.
		/// </summary>
		public Vector3 localScale;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent (value, true); }
		}

		public void SetParent (Transform parent, bool worldPositionStays) {
			Vector3 world = position;
			if (parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			parentTransform = parent;
			if (parent != null) {
				parent.children.Add (this);
			}
			if (worldPositionStays) {
				position = world;
			}
		}

		public Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public Vector3 InverseTransformPoint (Vector3 position) {
			return position - this.position;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x + 0f, y + 0f, z + 0f);
		}
	}

	public struct Rect {
		/// <summary>
		/// This Rect keeps none of its values, unlike Unity's.
		/// </summary>
		public Rect (float x, float y, float width, float height) {
		}
	}

	public static class Mathf {
		public static int FloorToInt (float f) {
			return (int)Math.Floor (f);
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogWarning (object message) {
			Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message) {
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Application {
		/// <summary>
		/// A fixed name here; Unity reads it from the player settings.
		/// </summary>
		public static string productName { get { return "Fire Helicopter"; } }

		public static void LoadLevel (string name) {
			Host.Load (name);
		}

		public static void OpenURL (string url) {
			Debug.Log ("Opens " + url);
		}

		public static void Quit () {
			Debug.Log ("The game quits");
			Host.quit = true;
		}
	}

	public static class Resources {
		// Missing art: a blank placeholder object named after the path, kept out of the scene as a prefab is.
		public static Object Load (string path) {
			// Unity gives null for a path with no asset; here every path gives a new placeholder.
			GameObject placeholder = new GameObject (path);
			placeholder.prefab = true;
			return placeholder;
		}

		public static void UnloadUnusedAssets () {
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the run, unlike Unity, which keeps them between runs.
		/// </summary>
		static Dictionary<string, object> stored;

		internal static Dictionary<string, object> values { get { return stored ?? (stored = new Dictionary<string, object> ()); } }

		public static int GetInt (string key, int defaultValue = 0) {
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static string GetString (string key, string defaultValue = "") {
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}
	}

	public enum KeyCode { C, Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Host.down == key;
		}

		public static float GetAxis (string axisName) {
			return axisName == "Mouse X" ? Host.mouse.x : axisName == "Mouse Y" ? Host.mouse.y : 0;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720 here, whatever the window.
		/// </summary>
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }
	}

	public enum TextureFormat { RGB24 }

	public enum TextAnchor { LowerCenter }

	public class Texture2D : Object {
		public int width, height;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
		}

		// No renderer here: the texture stays blank.
		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;

		public void Play () {
			Debug.Log (gameObject.name + " plays " + clip?.name + (loop ? " (looped)" : ""));
		}

		public void Pause () {
			Debug.Log (gameObject.name + " pauses " + clip?.name);
		}

		public void Stop () {
			Debug.Log (gameObject.name + " stops " + clip?.name);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			Debug.Log (gameObject.name + " plays " + clip?.name + " once");
		}
	}

	// Keeps the forces of the current physics step.
	public class Rigidbody : Component {
		public List<Vector3> forces = new List<Vector3> ();

		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			forces.Add (force);
		}

		/// <summary>
		/// The force is stored as given, without turning it by the body's rotation as Unity does,
		/// and no body is ever moved by its forces.
		/// </summary>
		public void AddRelativeForce (float x, float y, float z) {
			forces.Add (new Vector3 (x, y, z));
		}
	}

	public struct WheelHit {
		public Vector3 point;
	}

	// The ground is the plane y = 0.
	public class WheelCollider : Component {
		public float radius;
		public float suspensionDistance;

		public bool GetGroundHit (out WheelHit hit) {
			Vector3 wheel = transform.position;
			hit = new WheelHit { point = new Vector3 (wheel.x, 0, wheel.z) };
			// Ground contact is only a height test: a wheel center at y = 0.5 with radius 0.25 and
			// suspension 0.5 touches, since 0.5 ≤ 0.75.
			return wheel.y <= radius + suspensionDistance;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height) {
		}
	}

	public class TooltipAttribute : Attribute {
		public TooltipAttribute (string tooltip) {
		}
	}

	public class HideInInspector : Attribute {
	}

	public class TextAreaAttribute : Attribute {
	}

	// The host's handle: what the Unity player does around the scripts.
	public static class Host {
		internal class Call {
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		static readonly Dictionary<Tuple<Type, string, bool>, MethodInfo> methods = new Dictionary<Tuple<Type, string, bool>, MethodInfo> ();
		static Dictionary<string, Action> scenes;
		static List<GameObject> allObjects;
		static List<Call> calls;
		static List<Coroutine> routines;
		static bool building;
		static double clock;
		static int frame;
		static KeyCode? pressed;
		static Vector3 nextMouse;
		internal static KeyCode? down;
		internal static Vector3 mouse;

		// Set when the game quits: the host's loop stops.
		public static bool quit;

		internal static List<GameObject> objects { get { return allObjects ?? (allObjects = new List<GameObject> ()); } }

		internal static List<Call> invokes { get { return calls ?? (calls = new List<Call> ()); } }

		internal static List<Coroutine> coroutines { get { return routines ?? (routines = new List<Coroutine> ()); } }

		public static void AddScene (string name, Action build) {
			(scenes ?? (scenes = new Dictionary<string, Action> ())) [name] = build;
		}

		// The loaded objects: not destroyed and not prefabs, active or not.
		public static List<GameObject> Objects { get { return objects.Where (o => o.live).ToList (); } }

		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		public static void Prefab (GameObject gameObject) {
			gameObject.prefab = true;
		}

		// KEY is down in the next frame.
		public static void Press (KeyCode key) {
			pressed = key;
		}

		// The mouse axes of the next frame.
		public static void Mouse (float x, float y) {
			nextMouse = new Vector3 (x, y, 0);
		}

		// Runs frames, 50 a second.
		public static void Run (float seconds) {
			for (int i = (int)Math.Ceiling (seconds * 50 - 0.001); i > 0; i--) {
				Frame ();
			}
		}

		/// <summary>
		/// Every frame here is 0.02 seconds scaled by timeScale, with exactly one FixedUpdate when
		/// timeScale is above zero and none at zero. Unity instead runs FixedUpdate on its own
		/// fixed step, which can give none or several per frame.
		/// </summary>
		static void Frame () {
			frame++;
			down = pressed;
			mouse = nextMouse;
			pressed = null;
			nextMouse = new Vector3 ();
			Time.deltaTime = 0.02f * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			foreach (Behaviour behaviour in Running ().Where (b => !b.started)) {
				behaviour.started = true;
				Send (behaviour, "Start");
			}
			if (Time.timeScale > 0) {
				Objects.SelectMany (o => o.components).OfType<Rigidbody> ().ToList ().ForEach (body => body.forces.Clear ());
				Message ("FixedUpdate");
			}
			Message ("Update");
			foreach (Call call in invokes.ToArray ().Where (c => c.due <= Time.time && invokes.Contains (c))) {
				if (call.rate < 0 || !call.owner.gameObject.live) {
					invokes.Remove (call);
				} else {
					call.due += call.rate;
				}
				if (call.owner.gameObject.live) {
					Send (call.owner, call.method);
				}
			}
			Resume (false);
			Message ("LateUpdate");
			Resume (true);
			down = null;
			mouse = new Vector3 ();
		}

		static List<Behaviour> Running () {
			return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<Behaviour> ().Where (b => b.enabled && b.awake).ToList ();
		}

		static void Message (string name) {
			foreach (Behaviour behaviour in Running ().Where (b => b.started)) {
				if (behaviour.enabled && behaviour.gameObject.live && behaviour.gameObject.activeInHierarchy) {
					Send (behaviour, name);
				}
			}
		}

		static void Resume (bool endOfFrame) {
			foreach (Coroutine coroutine in coroutines.ToArray ()) {
				if (coroutine.done || !coroutine.owner.gameObject.live || !coroutine.owner.gameObject.activeInHierarchy) {
					coroutines.Remove (coroutine);
				} else if (Ready (coroutine, endOfFrame)) {
					Step (coroutine);
				}
			}
		}

		static bool Ready (Coroutine coroutine, bool endOfFrame) {
			if (coroutine.wait is WaitForEndOfFrame) {
				return endOfFrame;
			}
			if (endOfFrame) {
				return false;
			}
			if (coroutine.wait is Coroutine) {
				return ((Coroutine)coroutine.wait).done;
			}
			if (coroutine.wait is WaitForSeconds) {
				return Time.time >= coroutine.until;
			}
			return frame > coroutine.frame;
		}

		internal static void Step (Coroutine coroutine) {
			coroutine.frame = frame;
			try {
				coroutine.done = !coroutine.routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogError (e);
				coroutine.done = true;
			}
			if (coroutine.done) {
				return;
			}
			object wait = coroutine.routine.Current;
			if (wait is IEnumerator) {
				wait = coroutine.owner.StartCoroutine ((IEnumerator)wait);
			}
			if (wait is WaitForSeconds) {
				coroutine.until = Time.time + ((WaitForSeconds)wait).seconds;
			}
			coroutine.wait = wait;
		}

		// Calls the method of that name, private or public, with the value when it takes one.
		internal static bool Send (Component component, string name, object value = null) {
			Tuple<Type, string, bool> key = Tuple.Create (component.GetType (), name, value != null);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type type = key.Item1; type != null && method == null; type = type.BaseType) {
					MethodInfo[] named = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where (m => m.Name == name).ToArray ();
					method = named.FirstOrDefault (m => m.GetParameters ().Length == (value != null ? 1 : 0)) ?? named.FirstOrDefault (m => m.GetParameters ().Length == 0);
				}
				methods [key] = method;
			}
			if (method == null) {
				return false;
			}
			try {
				method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
			return true;
		}

		// Awake, then OnEnable, for each component of an active object that has not had them; none while a scene is built.
		internal static void Wake (GameObject gameObject) {
			if (building || !gameObject.live || !gameObject.activeInHierarchy) {
				return;
			}
			foreach (Component component in gameObject.components.ToArray ()) {
				if (!component.awake) {
					component.awake = true;
					Send (component, "Awake");
				}
				if (component is Behaviour && ((Behaviour)component).enabled && !component.enabledSent) {
					component.enabledSent = true;
					Send (component, "OnEnable");
				}
			}
			gameObject.transform.children.ToList ().ForEach (child => Wake (child.gameObject));
		}

		internal static void Disable (GameObject gameObject) {
			if (!gameObject.live || !gameObject.activeInHierarchy) {
				return;
			}
			foreach (Component component in gameObject.components.Where (c => c.enabledSent).ToArray ()) {
				component.enabledSent = false;
				Send (component, "OnDisable");
			}
			gameObject.transform.children.ToList ().ForEach (child => Disable (child.gameObject));
		}

		// Destroys every root object that is not kept, then builds the scene and wakes it.
		internal static void Load (string name) {
			Action build;
			if (scenes == null || !scenes.TryGetValue (name, out build)) {
				Debug.LogError ("Scene '" + name + "' couldn't be loaded: it was not registered");
				return;
			}
			Objects.Where (o => o.transform.parent == null && !o.kept).ToList ().ForEach (o => Object.Destroy (o));
			building = true;
			build ();
			building = false;
			Objects.Where (o => o.transform.parent == null).ToList ().ForEach (Wake);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}

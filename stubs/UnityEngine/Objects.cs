// Stand-in for Unity 4's scene objects and components (UnityEngine): the members the game's
// scripts call, kept plain. Forces are recorded, not simulated; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null) {
				// An asset (a TextAsset, say) is cloned and kept in the scene until the next load.
				Object copy = (Object)original.MemberwiseClone();
				copy.name = original.name + "(Clone)";
				Engine.scene.Add(copy);
				return copy;
			}
			return Instantiate(original, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			clone.components.Clear();
			foreach (Component c in source.components) {
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour) ((MonoBehaviour)copy).started = false;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (original is Component) return clone.components[source.components.IndexOf((Component)original)];
			return clone;
		}

		public static void Destroy(Object o)
		{
			// Destruction takes effect at once, so the object tests false and leaves the scene
			// straight away; Unity's Destroy waits until the end of the current update loop.
			o.destroyed = true;
			Engine.scene.Remove(o);
			if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
			if (o is GameObject) foreach (Component c in ((GameObject)o).components) c.destroyed = true;
		}

		public static Object FindObjectOfType(System.Type type)
		{
			return Engine.scene.OfType<GameObject>().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		/// <summary>
		/// Neither here nor in Engine.Frame is Awake or OnEnable called; Unity runs Awake as
		/// AddComponent adds the script, while here a script's first call is Start on the next
		/// Engine.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		/// <summary>
		/// This matches the exact name only; Unity's Find also takes a '/' path through the
		/// hierarchy and skips inactive objects.
		/// </summary>
		public static GameObject Find(string name) { return Engine.scene.OfType<GameObject>().FirstOrDefault(g => g.name == name); }

		/// <summary>Calls the method on every script of this object, private ones too, as Unity does.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method that no script has is skipped silently, whereas Unity's default SendMessage
			// logs an error when a message has no receiver.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public Light light { get { return gameObject.GetComponent<Light>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public Vector3 TransformDirection(float x, float y, float z) { return rotation * new Vector3(x, y, z); }
	}

	/// <summary>Each force is taken as an impulse on a unit mass: it adds to the velocity.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force) { velocity = velocity + force; }
		public void AddRelativeForce(Vector3 force) { velocity = velocity + transform.rotation * force; }
		public void AddRelativeTorque(Vector3 torque) { angularVelocity = angularVelocity + transform.rotation * torque; }
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody { get { return rigidbody; } }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
	}

	public class AudioClip : Object { }

	/// <summary>Records each clip it plays, with its volume, and whether it was stopped.</summary>
	public class AudioSource : Behaviour
	{
		public List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
		public bool stopped;

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add((clip, volumeScale)); }
		public void Stop() { stopped = true; }
	}

	public class Camera : Behaviour
	{
		public bool isOrthoGraphic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
	}

	public class Light : Behaviour { public Color color = new Color(1, 1, 1); }
	public class Material : Object { public Color color = new Color(1, 1, 1); }
	public class Renderer : Component { public bool enabled = true; public Material material = new Material(); }
	public class GUITexture : Behaviour { public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f); }
	public class Font : Object { public Material material = new Material(); }
	public class GUIText : Behaviour { public string text = ""; public Font font = new Font(); }
	public class TextAsset : Object { }
	public class Animation : Behaviour { }
	public class GUISkin : Object { }
}

// Stand-in for the Unity engine, which can't be had here: only the members the scripts call, and the
// frame loop (Engine) that the host in Program.cs runs. There is no renderer, physics or device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t)
		{
			if (!Engine.destroys.ContainsKey(obj))
			{
				Engine.destroys[obj] = Time.time + t;
			}
		}

		/// <summary>
		/// Only a null reference gives false here; in Unity a destroyed object also gives false.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T>() where T : Component
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		/// <summary>
		/// Every component gets the message, and a name that nothing has is passed over without a
		/// word, whereas Unity sends only to MonoBehaviours and by default logs an error when
		/// nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in this.components.ToArray())
			{
				component.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}

		internal void Call(string methodName, object value)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		private const float Deg = 180f / MathF.PI;

		/// <summary>
		/// In Unity, position is in world space and moves with the parent; here it is a plain field
		/// that a parent's move leaves unchanged.
		/// </summary>
		public Vector3 position;

		public Transform parent;

		private Vector3 angles;

		public Vector3 localEulerAngles
		{
			get { return new Vector3(Wrap(this.angles.x), Wrap(this.angles.y), Wrap(this.angles.z)); }
			set { this.angles = value; }
		}

		private static float Wrap(float angle)
		{
			return (angle % 360f + 360f) % 360f;
		}

		// Adds to the Euler angles: the same as the engine's turn about the local axes for a turn
		// about one axis of an upright object, which is all the scripts make.
		public void Rotate(float x, float y, float z)
		{
			this.angles = new Vector3(this.angles.x + x, this.angles.y + y, this.angles.z + z);
		}

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - this.position;
			this.angles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Deg, MathF.Atan2(d.x, d.z) * Deg, 0f);
		}

		// Undoes the turns in the engine's order (z, then x, then y): +z is forward, so a point behind
		// has z < 0.
		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 d = point - this.position;
			float c = MathF.Cos(this.angles.y / Deg), s = MathF.Sin(this.angles.y / Deg);
			d = new Vector3(d.x * c - d.z * s, d.y, d.x * s + d.z * c);
			c = MathF.Cos(this.angles.x / Deg);
			s = MathF.Sin(this.angles.x / Deg);
			d = new Vector3(d.x, d.y * c + d.z * s, d.z * c - d.y * s);
			c = MathF.Cos(this.angles.z / Deg);
			s = MathF.Sin(this.angles.z / Deg);
			return new Vector3(d.x * c + d.y * s, d.y * c - d.x * s, d.z);
		}

		public Transform GetChild(int index)
		{
			return Engine.objects.Select(o => o.transform).Where(t => t.parent == this).ElementAt(index);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red
		{
			get { return new Color(1f, 0f, 0f, 1f); }
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", this.r, this.g, this.b, this.a);
		}
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public enum KeyCode
	{
		None,
		F1
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return MathF.Floor(f);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}
	}

	public static class RenderSettings
	{
		public static Color fogColor;
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float time;

		/// <summary>
		/// deltaTime is always 1/60 s times timeScale, and realtimeSinceStartup gains 1/60 s a
		/// frame; Unity measures both from the real clock.
		/// </summary>
		public static float realtimeSinceStartup;

		public static float deltaTime
		{
			get { return Engine.Step * Time.timeScale; }
		}
	}

	public static class Input
	{
		public static float mouseX;

		public static float mouseY;

		public static KeyCode keyDown;

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse X" ? Input.mouseX : (axisName == "Mouse Y" ? Input.mouseY : 0f);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.keyDown == key;
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
			Engine.labels.Add(text);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			// The Camera's own enabled flag is not checked here, though Unity's main camera must
			// be enabled.
			get { return Engine.objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera")).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class Renderer : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		public string clip;

		public void Play(string animation)
		{
			this.clip = animation;
		}

		public void Stop(string animation)
		{
			if (this.clip == animation)
			{
				this.clip = null;
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Collider : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}

		public static void LoadLevel(string name)
		{
			// An unknown name gives -1, so no scene loads and nothing is reported, while Unity
			// logs an error.
			Engine.pending = Array.FindIndex(Engine.scenes, s => s.name == name);
		}
	}

	// The engine's part between the scripts: the scenes of the build (filled by the host), the
	// objects of the loaded one, and the frame the host runs.
	public static class Engine
	{
		public const float Step = 1f / 60f;

		public static (string name, Action build)[] scenes;

		public static string scene;

		public static int pending = -1;

		public static readonly List<GameObject> objects = new List<GameObject>();

		public static readonly List<string> labels = new List<string>();

		internal static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();

		public static void Load(int index)
		{
			Engine.objects.Clear();
			Engine.destroys.Clear();
			Engine.pending = -1;
			Engine.scene = Engine.scenes[index].name;
			Engine.scenes[index].build();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += Engine.Step;
			Engine.Each("Start");
			Engine.Each("Update");
			Engine.labels.Clear();
			Engine.Each("OnGUI");
			foreach (KeyValuePair<Object, float> due in Engine.destroys.Where(d => d.Value <= Time.time).ToArray())
			{
				Engine.objects.Remove((GameObject)due.Key);
				Engine.destroys.Remove(due.Key);
			}
			if (Engine.pending >= 0)
			{
				Engine.Load(Engine.pending);
			}
			Input.mouseX = Input.mouseY = 0f;
			Input.keyDown = KeyCode.None;
		}

		// Start runs once, before the first Update, on each enabled behaviour of an active object.
		private static void Each(string method)
		{
			foreach (MonoBehaviour behaviour in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
			{
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started != (method == "Start"))
				{
					behaviour.started = true;
					behaviour.Call(method, null);
				}
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;

		public Color color;
	}

	public class Image : Behaviour
	{
		public float fillAmount;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.pending = sceneBuildIndex;
		}
	}
}

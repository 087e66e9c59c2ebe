// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
// No renderer or sound device: buttons are recorded for the host, sounds and logs are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public override string ToString()
		{
			return name;
		}

		// takes the object out of the scene
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>(); //the loaded level's objects
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// calls the method, private ones too, on each script of the object
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class MonoBehaviour : Component {}
	public class Collider : Component {}
	public class GUISkin : Object {}
	public class AudioClip : Object {}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("play " + clip.name);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion { q = System.Numerics.Quaternion.Identity };

		// turns in the object's own space
		public void Rotate(float x, float y, float z)
		{
			rotation.q = rotation.q * Quaternion.Euler(x, y, z).q;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public System.Numerics.Quaternion q;

		// degrees; turns z around z, then x around x, then y around y
		public static Quaternion Euler(float x, float y, float z)
		{
			float toRadians = MathF.PI / 180;
			return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians) };
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion { q = System.Numerics.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static List<(string text, Rect rect)> buttons = new List<(string, Rect)>(); //drawn this frame

		// true when this frame's click falls inside the rect; GUI points count from the top left
		public static bool Button(Rect rect, string text)
		{
			buttons.Add((text, rect));
			float px = Input.mousePosition.x, py = Screen.height - Input.mousePosition.y;
			return Input.clicked && px >= rect.x && px < rect.x + rect.width && py >= rect.y && py < rect.y + rect.height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed here, where Unity gives the real window size.
		/// </summary>
		public static int width = 800;
		public static int height = 600;
	}

	public static class Application
	{
		public static string levelToLoad; //the host loads it at the end of the frame

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// This is a fixed 0.02 s scaled by timeScale, where Unity measures the real frame time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } } //the host runs frames of 0.02 s
	}

	public static class Input
	{
		public static HashSet<string> keys = new HashSet<string>(); //held
		public static bool clicked; //left button, this frame
		public static Vector3 mousePosition, lastMousePosition; //from the bottom left

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		// the mouse's movement since the previous frame, at the default sensitivity 0.1
		public static float GetAxis(string axisName)
		{
			if (axisName == "Mouse X")
				return (mousePosition.x - lastMousePosition.x) * 0.1f;
			if (axisName == "Mouse Y")
				return (mousePosition.y - lastMousePosition.y) * 0.1f;
			return 0;
		}
	}
}

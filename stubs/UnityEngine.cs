// Stand-in for Unity: only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }
	public class WaitForSeconds(float seconds);
	public enum ScreenOrientation { Portrait, LandscapeLeft }
	public enum AndroidActivityIndicatorStyle { Large }
	public static class Screen { public static ScreenOrientation orientation; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
	}

	public class Transform
	{
		public string name;
		public bool activeSelf = true;
		public List<Transform> children = new();
		public List<object> components = new();

		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.Find(child => child.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;

		const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

		// Sets its non-public fields in order, as the scene does.
		public void AddComponent<T>(params object[] values) where T : new()
		{
			T component = new T();
			FieldInfo[] fields = typeof(T).GetFields(Own);
			for (int i = 0; i < values.Length; i++) fields[i].SetValue(component, values[i]);
			components.Add(component);
		}

		public void SendMessage(string method, object value = null)
		{
			foreach (object component in components)
				component.GetType().GetMethod(method, Own | BindingFlags.Public)?.Invoke(component, value == null ? null : new[] { value });
		}
	}

	public class GameObject : Transform
	{
		public GameObject(string name, GameObject parent = null, params object[] components)
		{
			this.name = name;
			parent?.children.Add(this);
			this.components.AddRange(components);
		}
	}

	public static class Camera { public static GameObject main; }

	public class MonoBehaviour
	{
		/// <summary>
		/// Runs the routine to its end at once, so yielded waits take no time; Unity steps a
		/// coroutine over frames.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine) { while (routine.MoveNext()) { } }
		/// <summary>
		/// Does nothing, unlike Unity, which destroys the object.
		/// </summary>
		public static void Destroy(object obj) { }
	}

	public struct Color32 { public byte r, g, b, a; }

	public class Sprite
	{
		public string name;
		public Texture2D texture;
		public static implicit operator bool(Sprite sprite) => sprite != null;
	}

	public class Texture2D(int width, int height)
	{
		public int width = width, height = height;
		Color32[] pixels;

		public Color32[] GetPixels32() => pixels;
		public void SetPixels32(Color32[] colors) => pixels = colors;
		public void Apply() { }
		// Encodes nothing: the pixels' bytes, from the bottom row up.
		public byte[] EncodeToJPG(int quality) => pixels.SelectMany(p => new[] { p.r, p.g, p.b, p.a }).ToArray();
	}

	public class WWWForm : Dictionary<string, string>
	{
		public void AddBinaryData(string field, byte[] data) => this[field] = Convert.ToHexString(data);
		public void AddField(string field, string value) => this[field] = value;
	}
}

namespace UnityEngine.UI
{
	public class Image { public bool enabled = true; public Sprite sprite; }

	/// <summary>
	/// Each read prompts on the console and reads a line; Unity's returns the field's stored text.
	/// </summary>
	public class InputField { public string text { get { Console.Write("Message: "); return Console.ReadLine(); } } }
}

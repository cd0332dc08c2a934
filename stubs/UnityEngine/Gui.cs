// Stand-in for the Unity engine (UnityEngine), not the engine itself: immediate-mode GUI (recorded
// for the host, with button clicks), screen, input, time, prefs, resources, the application and
// the handheld device's output (printed), and the Android bridge (reflection on .NET types).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	/// <summary>One element drawn by the last OnGUI pass: kind, texture name or text, rectangle from the top left.</summary>
	public struct Drawn
	{
		public string kind, text;
		public Rect rect;
		public override string ToString() => $"{kind} {(kind == "texture" ? text : "\"" + text?.Replace("\n", "\\n") + "\"")}{(kind == "text" ? "" : " " + rect)}";
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static Vector2 offset;
		internal static Vector2? click;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		static Rect Record(string kind, Rect r, string text)
		{
			r.x += offset.x;
			r.y += offset.y;
			Engine.drawn.Add(new Drawn { kind = kind, text = text, rect = r });
			return r;
		}

		public static void DrawTexture(Rect position, Texture image) => Record("texture", position, image?.name);
		public static void Label(Rect position, string text, GUIStyle style = null) => Record("label", position, text);
		public static void Box(Rect position, string text, GUIStyle style) => Record("box", position, text);

		/// <summary>True on the frame of a click inside it; the first button that holds the click uses it up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			Rect r = Record("button", position, text);
			if (click == null || !r.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() => offset = groups.Pop();
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public enum KeyCode { None, Space, Escape, F, UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>The state the host sets: one finger (also the mouse) and one held key.</summary>
	public static class Input
	{
		internal static Vector2? finger;
		internal static KeyCode held;
		internal static bool clicked, keyDown;

		public static bool GetKeyDown(KeyCode key) => keyDown && held == key;
		public static bool GetKey(KeyCode key) => held == key;
		public static bool anyKeyDown => keyDown || clicked;
		public static int touchCount => finger == null ? 0 : 1;
		public static Touch GetTouch(int index) => new Touch { position = finger.Value };
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) => clicked && button == 0;

		public static float GetAxis(string axisName) => axisName == "Horizontal"
			? (held == KeyCode.RightArrow ? 1 : held == KeyCode.LeftArrow ? -1 : 0)
			: (held == KeyCode.UpArrow ? 1 : held == KeyCode.DownArrow ? -1 : 0);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => Engine.Step;
	}

	/// <summary>Kept in memory; a missing key reads "" or 0.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string GetString(string key) => values.TryGetValue(key, out object v) ? v as string ?? "" : "";
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => values[key] = value;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Resources
	{
		/// <summary>A blank texture named name where Resources/name.png lies beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void Quit()
		{
			Engine.Say("quit");
			Engine.quit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void Vibrate() => Engine.Say("vibrate");
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() => Engine.Say("activity indicator shown");
	}

	public static class Debug
	{
		public static void LogError(object message) => Engine.Say(message.ToString());
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Wraps a .NET object: Call runs its public method of that name.</summary>
	public class AndroidJavaObject
	{
		internal object target;

		public void Call(string methodName, params object[] args) =>
			target.GetType().GetMethod(methodName).Invoke(target, args);
	}

	/// <summary>The .NET type with the Java class's full name; GetStatic reads its static field.</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass(string className)
		{
			type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
		}

		public T GetStatic<T>(string fieldName)
		{
			object value = type.GetField(fieldName).GetValue(null);
			return (T)(value == null ? null : typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject { target = value } : value);
		}
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only so that the scripts' using directive resolves; they use nothing from here.</summary>
	internal class Namespace
	{
	}
}

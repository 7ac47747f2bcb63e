// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and example/
// call. There is no renderer: textures and labels draw nothing, and what the engine would do outside
// the scene (a sound played at a point, a URL opened, a level loaded) is printed as one line each.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	/// <summary>Only what the 2D GUI needs: a scale and a move of x and y.</summary>
	public struct Matrix4x4 {
		float m00, m11, m03, m13;
		// Rotation is not modelled: the menu passes Quaternion.identity.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s){
			Matrix4x4 m;
			m.m00 = s.x; m.m11 = s.y; m.m03 = pos.x; m.m13 = pos.y;
			return m;
		}
		public Vector3 MultiplyPoint(Vector3 p){
			return new Vector3(m00 * p.x + m03, m11 * p.y + m13, p.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a){ this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public class Texture2D {}

	public class AudioClip {}

	/// <summary>Saved ints, kept in memory for the life of the process.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key){ return ints.ContainsKey(key); }
		public static int GetInt(string key){
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}
		public static void SetInt(string key, int value){ ints[key] = value; }
		public static void DeleteAll(){ ints.Clear(); }
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution(int width, int height, bool fullscreen){
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static int targetFrameRate;
		/// <summary>The scene the engine has loaded; the start sets 0 when it loads the menu scene.</summary>
		public static int loadedLevel;
		public static void LoadLevel(int index){
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}
		public static void OpenURL(string url){ Console.WriteLine("OpenURL \"" + url + "\""); }
	}

	public class Transform {
		public Vector3 position;
	}

	public class GameObject {
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>(){
			foreach(Component component in components){
				if(component is T found) return found;
			}
			return default(T);
		}

		/// <summary>A change of state sends OnEnable or OnDisable to every component.</summary>
		public void SetActive(bool value){
			if(value == activeSelf) return;
			activeSelf = value;
			foreach(Component component in components.ToArray()){
				Call(component, value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Calls the method, public or not, on each component while this object is active.</summary>
		public void SendMessage(string methodName){
			foreach(Component component in components.ToArray()){
				if(activeSelf) Call(component, methodName);
			}
		}

		static void Call(Component component, string methodName){
			MethodInfo method = component.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method != null) method.Invoke(component, null);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>(){ return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {}

	/// <summary>Music does not start by itself; Play and Pause only switch isPlaying.</summary>
	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play(){ isPlaying = true; }
		public void Pause(){ isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position){
			Console.WriteLine("PlayClipAtPoint");
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle(){}
		public GUIStyle(GUIStyle other){
			fontSize = other.fontSize;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public enum EventType { MouseUp, Used }

	/// <summary>A tap: a mouse-up at mousePosition, in screen pixels from the top-left corner.</summary>
	public class Event {
		public EventType type;
		public Vector2 mousePosition;
		public static Event current { get; set; }
		public void Use(){ type = EventType.Used; }
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static bool enabled = true;

		public static void DrawTexture(Rect position, Texture2D image){}

		public static void Label(Rect position, string text, GUIStyle style){}

		/// <summary>
		/// True when the current event is a tap inside the rect as GUI.matrix maps it to the
		/// screen; the tap is then used up, so it presses no other button.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style){
			Event tap = Event.current;
			if(!enabled || tap == null || tap.type != EventType.MouseUp) return false;
			Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Vector2 p = tap.mousePosition;
			if(p.x < min.x || p.x >= max.x || p.y < min.y || p.y >= max.y) return false;
			tap.Use();
			return true;
		}
	}
}

// Stand-in for the Unity engine: only what the pause menu and its example call. It draws nothing;
// what the engine would show is written to the console.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		/// <summary>
		/// Calls only this object's own method by reflection, unlike Unity, which sends the message
		/// to every component on the GameObject.
		/// </summary>
		public void SendMessage(string methodName){
			GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).Invoke(this, null);
		}
	}
	public class GUIStyle { public string name; }
	public class GUISkin { public GUIStyle[] customStyles; }
	public class Texture {}
	public class AudioSource {
		public bool isPlaying;
		public void Play(){ isPlaying=true; }
		public void Pause(){ isPlaying=false; }
	}
	public class GameObject { public AudioSource audio=new AudioSource(); }
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x=x; this.y=y; }
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){ this.x=x; this.y=y; this.width=width; this.height=height; }
		public bool Contains(Vector2 point){ return point.x>=x && point.x<x+width && point.y>=y && point.y<y+height; }
		public override string ToString(){ return $"{x:0.#}, {y:0.#}, {width:0.#} by {height:0.#}"; }
	}
	public static class PlayerPrefs {
		static Dictionary<string, string> prefs=new Dictionary<string, string>();
		public static string GetString(string key){ return prefs.GetValueOrDefault(key, ""); }
		public static void SetString(string key, string value){ prefs[key]=value; }
	}
	public static class AudioListener { public static float volume=1; }
	public static class Time { public static float timeScale=1; }
	public static class SleepTimeout { public const int NeverSleep=-1; }
	/// <summary>
	/// width and height can be set here; in Unity they are read-only.
	/// </summary>
	public static class Screen { public static int width, height, sleepTimeout; }
	public enum KeyCode { None, Escape }
	public static class Input {
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key){ return key==keyDown; }
	}
	public class Event {
		public static Event current=new Event();
		public Vector2 mousePosition;
		public bool mouseUp;
	}
	public static class GUI {
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image){ Console.WriteLine("texture "+position); }
		public static bool Button(Rect position, string text, GUIStyle style){
			Console.WriteLine("button "+style.name+" "+position);
			return Event.current.mouseUp && position.Contains(Event.current.mousePosition);
		}
	}
	public static class Application {
		/// <summary>
		/// Can be set here, unlike Unity's read-only property.
		/// </summary>
		public static string loadedLevelName;
		public static void LoadLevel(string name){ Console.WriteLine("load level "+name); }
		public static void LoadLevel(int index){ Console.WriteLine("load level "+index); }
	}
	public enum AndroidActivityIndicatorStyle { Large }
	public static class Handheld {
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value){ style=value; }
		public static void StartActivityIndicator(){ Console.WriteLine("activity indicator "+style); }
	}
}

// Stand-in for the Unity engine and its UI: what src/ calls, and the least the host needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		bool destroyed;
		// Destroying a GameObject destroys its components too.
		public static void Destroy(Object o){
			// Destroy marks the object dead at once in this stub, whereas Unity delays the actual
			// destruction until after the current frame's update loop.
			o.destroyed = true;
			if(o is GameObject go)
				go.components.ForEach(c => c.destroyed = true);
		}
		public static implicit operator bool(Object o){ return (object)o != null && !o.destroyed; }
		internal static object Call(object o, string methodName){
			return o.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(o, null);
		}
	}
	public class GameObject : Object {
		internal List<Component> components = new();
		public bool activeSelf = true;
		public void SetActive(bool value){ activeSelf = value; }
		public T AddComponent<T>() where T : Component, new(){
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if(c is MonoBehaviour b)
				MonoBehaviour.live.Add(b);
			return c;
		}
		public void SendMessage(string methodName){
			foreach(Component c in components.ToArray())
				Call(c, methodName);
		}
	}
	public class Component : Object {
		public GameObject gameObject;
	}
	public class RectTransform : Component {
		public Vector2 localPosition;
	}
	public class MonoBehaviour : Component {
		internal static List<MonoBehaviour> live = new();
		static float now;
		// The running coroutines by name, each with the time it resumes at.
		Dictionary<string, (IEnumerator body, float at)> routines = new();
		public static void print(object message){ Debug.Log(message); }
		public void StartCoroutine(string methodName){ Resume(methodName, (IEnumerator)Call(this, methodName)); }
		public void StopCoroutine(string methodName){ routines.Remove(methodName); }
		// Runs a coroutine up to its next yield.
		void Resume(string name, IEnumerator body){
			if(body.MoveNext())
				routines[name] = (body, now + ((body.Current as WaitForSeconds)?.seconds ?? 0));
			else
				routines.Remove(name);
		}
		// One frame: each live behaviour's Update, then its coroutines whose wait has passed.
		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			now += deltaTime;
			live.RemoveAll(b => !b);
			foreach(MonoBehaviour b in live.ToArray()){
				Call(b, "Update");
				foreach(var r in b.routines.ToArray())
					if(r.Value.at <= now)
						b.Resume(r.Key, r.Value.body);
			}
			Input.held = KeyCode.None;
		}
	}
	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds){ this.seconds = seconds; }
	}
	public class SerializeField : Attribute {}
	public static class Time {
		public static float deltaTime;
	}
	public static class Screen {
		/// <summary>
		/// A fixed value here; Unity reports the real screen's height in pixels.
		/// </summary>
		public static int height = 1280;
	}
	public static class Mathf {
		public static float PingPong(float t, float length){ return length - Math.Abs(t % (length * 2) - length); }
	}
	// Only the values that are read are kept.
	public struct Color {
		public float a;
		public Color(float r, float g, float b, float a){ this.a = a; }
	}
	public struct Vector2 {
		public float y;
		public Vector2(float x, float y){ this.y = y; }
	}
	public class Sprite : Object {}
	public class TextAsset : Object {
		public string text;
		public TextAsset(string text){ this.text = text; }
	}
	public class Texture : Object {}
	public class Material : Object {
		public Texture mainTexture;
	}
	public struct WebCamDevice {
		public string name;
	}
	public class WebCamTexture : Texture {
		public static WebCamDevice[] devices = {};
		public string deviceName;
		public int width = 16, height = 16;
		public bool isPlaying;
		public WebCamTexture() : this(""){}
		public WebCamTexture(string deviceName){ this.deviceName = deviceName; }
		/// <summary>
		/// Play and Stop only flip isPlaying in this stub, while Unity opens and releases the named
		/// camera device.
		/// </summary>
		public void Play(){ isPlaying = true; }
		public void Stop(){ isPlaying = false; }
	}
	public static class Debug {
		public static void Log(object message){ Console.WriteLine(message); }
	}
	public enum KeyCode { None, Escape }
	public static class Input {
		// The host holds a key down for one frame.
		public static KeyCode held;
		public static bool GetKeyDown(KeyCode key){ return held == key; }
	}
	public static class Application {
		public static event Action quitting;
		public static void Quit(){
			Console.WriteLine("Application.Quit");
			quitting?.Invoke();
		}
		public static void OpenURL(string url){ Console.WriteLine("Application.OpenURL " + url); }
	}
	// Kept in a file, so the values survive a restart; a key's last line holds.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		public static int GetInt(string key, int defaultValue){
			string line = File.Exists(file) ? Array.FindLast(File.ReadAllLines(file), l => l.StartsWith(key + "=")) : null;
			return line == null ? defaultValue : int.Parse(line.Substring(key.Length + 1));
		}
		/// <summary>
		/// Each call appends a line to the file at once; Unity keeps the value in memory until
		/// PlayerPrefs.Save runs or the application quits.
		/// </summary>
		public static void SetInt(string key, int value){ File.AppendAllText(file, key + "=" + value + "\n"); }
	}
}

namespace UnityEngine.UI {
	public class RawImage : Component {
		public Texture texture;
		public Material material = new Material();
	}
	public class Image : Component {
		public Sprite sprite;
		public Color color;
	}
	public class Text : Component {
		public string text;
	}
}

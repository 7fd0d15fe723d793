// Stand-in for the Unity engine's scripting API (UnityEngine), not the engine: only the members
// that src/ calls, keeping what the scripts set so that it can be read back. There is no renderer,
// physics, sound or scene file here; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o) => o != null;

		/// <summary>
		/// The first component of that type on an active object of the open scene, else null.
		/// </summary>
		public static T FindObjectOfType<T> () where T : Object =>
			Engine.Current.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>
		/// Every object belongs to the open scene.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			Engine.Current.objects.Add (this);
			AddComponent<Transform> ();
		}

		public Transform transform => (Transform)components [0];

		public bool activeSelf => active;

		/// <summary>
		/// Activating wakes the scripts not yet awake; deactivating stops the object's coroutines. Only
		/// the main thread may call it.
		/// </summary>
		public void SetActive (bool value)
		{
			if (Engine.sdkThread)
				throw new InvalidOperationException ("SetActive can only be called from the main thread.");
			active = value;
			if (value)
				foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
					b.Wake ();
			else
				Engine.Current.routines.RemoveAll (r => r.owner.gameObject == this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			if (active)
				(c as MonoBehaviour)?.Wake ();
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// Calls the named method on each script here that has it, with value as its parameter; the
		/// host delivers OnTriggerEnter, OnTriggerStay and OnTriggerExit this way.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
				Engine.Call (b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool Live => enabled && gameObject.activeSelf;

		internal void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Engine.Call (this, "Awake");
			}
		}

		/// <summary>
		/// Calls the method of that name once time seconds of scaled time have passed.
		/// </summary>
		public void Invoke (string methodName, float time) => Engine.Current.Delay (this, methodName, time);

		public void StartCoroutine (IEnumerator routine) => Engine.Current.Start (this, routine);

		public static void print (object message) => Debug.Log (message);
	}

	/// <summary>
	/// No rotation maths: Translate moves along the world axes and Rotate adds to the angles.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localEulerAngles { get; set; }

		public void Translate (float x, float y, float z) => position = new Vector3 (position.x + x, position.y + y, position.z + z);

		public void Rotate (float xAngle, float yAngle, float zAngle) =>
			localEulerAngles = new Vector3 (localEulerAngles.x + xAngle, localEulerAngles.y + yAngle, localEulerAngles.z + zAngle);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color (1, 1, 1, 1);

		public static Color operator * (Color c, float f) => new Color (c.r * f, c.g * f, c.b * f, c.a * f);
	}

	public static class Mathf
	{
		/// <summary>
		/// The sRGB transfer curve.
		/// </summary>
		public static float LinearToGammaSpace (float value) =>
			value <= 0.0031308f ? value * 12.92f : 1.055f * MathF.Pow (value, 1 / 2.4f) - 0.055f;

		public static int Max (int a, int b) => Math.Max (a, b);
	}

	public static class Time
	{
		/// <summary>
		/// The frame's length times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>
	/// Kept in memory for the run: 0 and "" for a missing key.
	/// </summary>
	public static class PlayerPrefs
	{
		public static int GetInt (string key) => Engine.Current.prefs.TryGetValue (key, out var v) && v is int i ? i : 0;

		public static void SetInt (string key, int value) => Engine.Current.prefs [key] = value;

		public static string GetString (string key) => Engine.Current.prefs.TryGetValue (key, out var v) && v is string s ? s : "";

		public static void SetString (string key, string value) => Engine.Current.prefs [key] = value;
	}

	/// <summary>
	/// Scenes are not written: a load, a link and a quit are logged, which is their record.
	/// </summary>
	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel (string name) => Debug.Log ("Scene load: " + name);

		/// <summary>
		/// Done on the next frame.
		/// </summary>
		public static AsyncOperation LoadLevelAsync (string name)
		{
			Debug.Log ("Scene load (async): " + name);
			return new AsyncOperation ();
		}

		public static void OpenURL (string url) => Debug.Log ("Open URL: " + url);

		public static void Quit () => Debug.Log ("Quit");
	}

	public class AsyncOperation
	{
		readonly int frame = Engine.Current.frame;

		internal bool isDone => Engine.Current.frame > frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public enum KeyCode { L, Escape }

	/// <summary>
	/// A key is down or up in the one frame after the host's Engine.Press or Engine.Release.
	/// </summary>
	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) => Engine.Current.down.Contains (key);

		public static bool GetKeyUp (KeyCode key) => Engine.Current.up.Contains (key);
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
	}

	/// <summary>
	/// No global illumination here: the emissive colour handed over is logged.
	/// </summary>
	public static class DynamicGI
	{
		public static void SetEmissive (Renderer renderer, Color color) =>
			Debug.Log ("DynamicGI: " + renderer.gameObject.name + " emits " + color.r + ", " + color.g + ", " + color.b);
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}

	public class Camera : Behaviour
	{
		public float farClipPlane { get; set; } = 1000;
	}

	/// <summary>
	/// No clips: the last one asked for counts as playing.
	/// </summary>
	public class Animation : Behaviour
	{
		string playing;

		public void Play (string animation) => playing = animation;

		public bool IsPlaying (string name) => playing == name;
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>
	/// No sound device: nothing is heard.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
		Material own;

		/// <summary>
		/// This renderer's own material.
		/// </summary>
		public Material material => own ??= new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public Texture mainTexture { get; set; }

		public void SetColor (string name, Color value) => colors [name] = value;

		public Color GetColor (string name) => colors.TryGetValue (name, out var c) ? c : default;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}

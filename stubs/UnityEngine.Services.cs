// Stand-in for the Unity engine's services and built-in components (UnityEngine: Time, Input, Screen,
// Application, PlayerPrefs, Resources, Debug, Physics, Camera, colliders, Animator, AudioSource, legacy GUI
// textures): only what the game's scripts call. Input, Time and Screen are set by the host program;
// PlayerPrefs live in a file that the host names (in memory when it names none).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public enum KeyCode { None, Escape, Return, Space, Z }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;

		/// <summary>Host: the key goes down during the next frame.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }
		/// <summary>Host: holds an axis at a value until set again.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		/// <summary>Host: the touches seen from the next frame on.</summary>
		public static void SetTouches(params Touch[] list) { touches.Clear(); touches.AddRange(list); }
		internal static void BeginFrame() { down.Clear(); down.UnionWith(pressed); pressed.Clear(); }
		internal static void EndFrame() { down.Clear(); }
		internal static void Clear() { pressed.Clear(); down.Clear(); axes.Clear(); touches.Clear(); acceleration = Vector3.zero; }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		/// <summary>
		/// Always false in this stub, unlike Unity, which reports a press of that mouse button in
		/// the frame it happens; only keys, axes, touches and acceleration come from the host.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return false; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The scene goes at the end of this frame and the host builds the named one.</summary>
		public static void LoadLevel(string name) { EngineHost.pendingScene = name; }

		public static void Quit()
		{
			foreach (MonoBehaviour mb in EngineHost.FindAll<MonoBehaviour>().ToList())
				if (mb.gameObject.activeInHierarchy) mb.CallByName("OnApplicationQuit");
			PlayerPrefs.Save();
			EngineHost.QuitRequested = true;
		}

		/// <summary>From the machine's culture; Unknown when it has none.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo c = CultureInfo.CurrentUICulture;
				while (!c.IsNeutralCulture && c.Parent != c && c.Name != "") c = c.Parent;
				SystemLanguage l;
				return c.Name != "" && Enum.TryParse(c.EnglishName.Split(' ')[0], out l) ? l : SystemLanguage.Unknown;
			}
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string[]> values = new Dictionary<string, string[]>();
		static string file;

		/// <summary>Host: keeps the prefs in this file (read now if it exists); null keeps them in memory.</summary>
		public static void Open(string path)
		{
			file = path;
			values = path != null && File.Exists(path)
				? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path))
				: new Dictionary<string, string[]>();
		}

		static string Get(string key, string type)
		{
			string[] v;
			return values.TryGetValue(key, out v) && v[0] == type ? v[1] : null;
		}
		public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, "string") ?? defaultValue; }
		public static void SetInt(string key, int value) { values[key] = new[] { "int", value.ToString() }; }
		public static void SetString(string key, string value) { values[key] = new[] { "string", value }; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(values)); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Loads a text asset from the Resources folder beside the program.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return found == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(found) };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Writes to standard output just as Log does, with nothing marking the line as a warning,
		/// unlike Unity's console.
		/// </summary>
		public static void LogWarning(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public struct LayerMask { public int value; public static implicit operator int(LayerMask mask) { return mask.value; } }

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest active, enabled box collider on a layer in layerMask (by default every layer but
		/// Ignore Raycast, 2) that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = ~(1 << 2))
		{
			hit = new RaycastHit();
			float best = maxDistance;
			bool any = false;
			// Only box colliders are tested here, so mesh and other colliders never block the ray
			// or take a hit, unlike Unity, which casts against every collider type.
			foreach (BoxCollider box in EngineHost.FindAll<BoxCollider>())
			{
				if (!box.enabled || !box.gameObject.activeInHierarchy || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				Transform t = box.transform;
				Vector3 o = t.InverseTransformPoint(ray.origin) - box.center;
				Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - box.center - o;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				int axis = -1;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
					float h = (i == 0 ? box.size.x : i == 1 ? box.size.y : box.size.z) / 2;
					if (Math.Abs(di) < 1e-9f) { miss = oi < -h || oi > h; continue; }
					float t1 = (-h - oi) / di, t2 = (h - oi) / di;
					if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
					if (t1 > near) { near = t1; axis = i; }
					far = Math.Min(far, t2);
				}
				if (miss || near > far || far < 0 || axis < 0) continue;
				// When the ray starts inside a box, near is negative and the hit is placed at the
				// origin with distance 0, unlike Unity, which does not detect colliders that the
				// ray starts inside.
				float tl = Math.Max(near, 0);
				Vector3 local = o + d * tl + box.center;
				Vector3 point = t.TransformPoint(local);
				float dist = (point - ray.origin).magnitude;
				if (dist > best) continue;
				float di2 = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
				Vector3 n = axis == 0 ? Vector3.right : axis == 1 ? Vector3.up : Vector3.forward;
				best = dist;
				any = true;
				hit = new RaycastHit { point = point, normal = (t.rotation * (di2 > 0 ? -n : n)).normalized, distance = dist, collider = box };
			}
			return any;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The first enabled camera of the scene tagged MainCamera.</summary>
		public static Camera main { get { return EngineHost.FindAll<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.tag == "MainCamera"); } }
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}
	public class MeshCollider : Collider { public bool convex; }
	/// <summary>
	/// Does nothing in this stub, unlike Unity, which pushes the body.
	/// </summary>
	public class Rigidbody : Component { public void AddForce(Vector3 force) { } }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
		public void SetInteger(string name, int value) { ints[name] = value; }
	}

	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Plays no sound in this stub, unlike Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Sprite : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>
		/// Returns pixelInset alone here, unlike Unity, which also offsets it by the object's
		/// position on screen.
		/// </summary>
		public Rect GetScreenRect() { return pixelInset; }
	}
	public class GUIText : Behaviour { public int fontSize; }
}

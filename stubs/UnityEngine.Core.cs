// Stand-in for the Unity engine's object model (UnityEngine: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) and its player loop, plus EngineHost, this stand-in's own class through which the
// host program builds a scene, steps a frame and quits. Only what the game's scripts call, with Unity's
// behaviour where the game depends on it: every component of a scene Awakes before any Starts, Start runs
// once before the first Update, nothing of an inactive object Awakes, Starts or Updates, Invoke / coroutines /
// messages go by method name (private too), a destroyed Object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyedSelf;
		string objName = "";
		public virtual string name { get { return objName; } set { objName = value; } }
		internal virtual bool IsDestroyed { get { return destroyedSelf; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.IsDestroyed, bn = (object)b == null || b.IsDestroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj != null) EngineHost.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = Clone(source, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) EngineHost.AwakeTree(copy);
			return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
		}

		static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name + (parent == null ? "(Clone)" : ""));
			// The clone gets the source's tag and active flag but not its layer, so it stays on
			// layer 0, unlike Unity, which keeps the source's layer.
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			Transform t = copy.transform;
			t.SetParent(parent, false);
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				// Fields are copied shallowly, so arrays are shared and references into the source
				// hierarchy still point at the source, unlike Unity, which copies serialized
				// arrays and remaps such references to the clone.
				Component cc = (Component)c.MemberwiseClone();
				cc.ResetState(copy);
				copy.components.Add(cc);
			}
			foreach (Transform child in source.transform.children.ToList()) Clone(child.gameObject, t);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.ResetState(this);
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } internal set { activeSelfValue = value; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && !IsDestroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelfValue = value;
			// Activation only runs Awake on components not yet awoken; OnEnable and OnDisable are
			// never called here, unlike Unity.
			if (!was && activeInHierarchy && !EngineHost.Loading) EngineHost.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.ResetState(this);
			components.Add(c);
			if (!EngineHost.Loading && activeInHierarchy) EngineHost.AwakeOne(c);
			return c;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyedSelf); }
		public T[] GetComponents<T>() { return components.OfType<T>().Where(c => !((Object)(object)c).destroyedSelf).ToArray(); }
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentsInChildren(typeof(T)).FirstOrDefault(); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> found = new List<Component>();
			Collect(this, type, includeInactive, found);
			return found.ToArray();
		}
		static void Collect(GameObject g, Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			found.AddRange(g.components.Where(c => type.IsInstanceOfType(c) && !c.destroyedSelf));
			foreach (Transform child in g.transform.children) Collect(child.gameObject, type, includeInactive, found);
		}

		/// <summary>
		/// The options argument is ignored, so a missing receiver passes silently, unlike Unity,
		/// which logs an error for RequireReceiver.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options) { SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList()) mb.CallByName(methodName, value);
		}
		public void BroadcastMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			SendMessage(methodName, value);
			foreach (Transform child in transform.children.ToList()) child.gameObject.BroadcastMessage(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		internal override bool IsDestroyed { get { return destroyedSelf || gameObject == null || gameObject.destroyedSelf; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal virtual void ResetState(GameObject owner) { gameObject = owner; destroyedSelf = false; }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return gameObject.GetComponentsInChildren(type, includeInactive); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value = null) { gameObject.BroadcastMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && !IsDestroyed && gameObject.activeInHierarchy; } }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal int frame;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal override void ResetState(GameObject owner) { base.ResetState(owner); awoken = false; started = false; }

		internal MethodInfo Find(string methodName)
		{
			string key = GetType().FullName + ":" + methodName;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = GetType(); t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
			methods[key] = m;
			return m;
		}
		internal object CallByName(string methodName, object value = null)
		{
			MethodInfo m = Find(methodName);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			try
			{
				return m.Invoke(this, ps.Length == 0 ? null : new object[] { Convert(value, ps[0].ParameterType) });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
		static object Convert(object value, Type to)
		{
			if (value == null || to.IsInstanceOfType(value)) return value;
			if (to.IsEnum) return Enum.ToObject(to, value);
			return System.Convert.ChangeType(value, to, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static void print(object message) { Debug.Log(message); }

		/// <summary>
		/// When it comes due, a method name that matches nothing is skipped with no message, unlike
		/// Unity, which logs an error.
		/// </summary>
		public void Invoke(string methodName, float time) { EngineHost.invokes.Add(new EngineHost.Pending { owner = this, name = methodName, at = Time.time + time }); }
		public void CancelInvoke() { EngineHost.invokes.RemoveAll(p => p.owner == (object)this); }
		public void CancelInvoke(string methodName) { EngineHost.invokes.RemoveAll(p => p.owner == (object)this && p.name == methodName); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			return StartCoroutine((IEnumerator)CallByName(methodName, value));
		}
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, frame = Time.frameCount };
			c.stack.Push(routine);
			if (EngineHost.Advance(c)) EngineHost.coroutines.Add(c);
			return c;
		}
	}

	public enum Space { World, Self }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (parentValue != null) parentValue.children.Remove(this);
			parentValue = p;
			if (p != null) p.children.Add(this);
			if (!worldPositionStays) return;
			position = pos;
			rotation = rot;
			Vector3 ps = p == null ? Vector3.one : p.lossyScale;
			localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
		}

		public Vector3 lossyScale { get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition); }
			set { localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentValue == null ? v : parentValue.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(localRotation) * ((parentValue == null ? p : parentValue.InverseTransformPoint(p)) - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
	}

	/// <summary>
	/// This stand-in's own class for the host program: builds a scene through SceneBuilder (the host's
	/// part of Unity's scene loader), steps frames and reports a quit.
	/// </summary>
	public static class EngineHost
	{
		internal class Pending { public MonoBehaviour owner; public string name; public float at; }

		/// <summary>Creates the named scene's objects; called inside LoadScene, before any Awake.</summary>
		public static Action<string> SceneBuilder;
		public static bool QuitRequested;
		public static bool Loading { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static string pendingScene;

		/// <summary>The live objects of the current scene, in creation order.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.IsDestroyed).ToList(); } }
		public static IEnumerable<T> FindAll<T>() { return Objects.SelectMany(o => o.components).OfType<T>().Where(c => !((Object)(object)c).IsDestroyed); }

		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject g in objects) g.destroyedSelf = true;
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			Application.loadedLevelName = name;
			Loading = true;
			try { SceneBuilder(name); }
			finally { Loading = false; }
			foreach (GameObject g in objects.ToList()) AwakeTree(g, false);
		}

		/// <summary>Clears the scene, the clock, the input and the in-memory PlayerPrefs (for tests).</summary>
		public static void Reset()
		{
			LoadSceneNone();
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Input.Clear();
			PlayerPrefs.Open(null);
			QuitRequested = false;
		}
		static void LoadSceneNone()
		{
			Action<string> b = SceneBuilder;
			SceneBuilder = s => { };
			try { LoadScene(""); } finally { SceneBuilder = b; }
		}

		internal static void AwakeTree(GameObject g, bool children = true)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToList()) AwakeOne(c);
			if (children) foreach (Transform t in g.transform.children.ToList()) AwakeTree(t.gameObject);
		}
		internal static void AwakeOne(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			mb.CallByName("Awake");
		}

		/// <summary>One frame of the player loop.</summary>
		public static void Step(float deltaTime)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			List<MonoBehaviour> live;
			while ((live = Behaviours().Where(b => b.awoken && !b.started && b.isActiveAndEnabled).ToList()).Count > 0)
				foreach (MonoBehaviour b in live) if (!b.started && b.isActiveAndEnabled) { b.started = true; b.CallByName("Start"); }
			// Only Start and Update are called; FixedUpdate and LateUpdate never run here, unlike
			// Unity.
			foreach (MonoBehaviour b in Behaviours().Where(x => x.started).ToList())
				if (b.isActiveAndEnabled) b.CallByName("Update");
			foreach (Pending p in invokes.Where(p => p.at <= Time.time).OrderBy(p => p.at).ToList())
			{
				if (!invokes.Remove(p) || p.owner.IsDestroyed) continue;
				p.owner.CallByName(p.name);
			}
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.IsDestroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				if (c.frame < Time.frameCount && c.resumeAt <= Time.time && coroutines.Contains(c) && !Advance(c)) coroutines.Remove(c);
			}
			foreach (KeyValuePair<Object, float> d in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.Key);
			}
			Input.EndFrame();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		static IEnumerable<MonoBehaviour> Behaviours() { return objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>().Where(b => !b.IsDestroyed); }

		// Runs a coroutine to its next yield; false once it has ended.
		internal static bool Advance(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				if (!top.MoveNext()) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				// Anything yielded other than an IEnumerator or a WaitForSeconds waits just one
				// frame, a Coroutine included, unlike Unity, where yielding a Coroutine waits
				// until that coroutine ends.
				WaitForSeconds w = y as WaitForSeconds;
				c.resumeAt = w == null ? 0 : Time.time + w.seconds;
				c.frame = Time.frameCount;
				return true;
			}
			return false;
		}

		static void DestroyNow(Object o)
		{
			if (o.IsDestroyed) return;
			GameObject g = o as GameObject;
			// No OnDestroy is sent to the destroyed object's scripts here, unlike Unity.
			if (g == null) { o.destroyedSelf = true; return; }
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			MarkDestroyed(g);
		}
		static void MarkDestroyed(GameObject g)
		{
			g.destroyedSelf = true;
			objects.Remove(g);
			foreach (Transform t in g.transform.children) MarkDestroyed(t.gameObject);
		}
	}
}

// The host's part of Unity's scene loader: puts the scripts on objects and fills their inspector fields the
// way a saved scene would. Each empty public object field gets a blank placeholder object named after the
// field (a child of the script's object) carrying the component its type names, plus the components the
// scripts ask of it (Extras); arrays get enough elements (Sizes); lists and strings start empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class SceneLoader
{
	/// <summary>"Type.Field" or "Field": the components its placeholder carries besides its own type.</summary>
	public readonly Dictionary<string, Type[]> Extras = new Dictionary<string, Type[]>();
	/// <summary>"Type.Field" or "Field": how many elements its array gets (3 when not named).</summary>
	public readonly Dictionary<string, int> Sizes = new Dictionary<string, int>();
	/// <summary>"Type.Field" or "Field": its placeholders start inactive.</summary>
	public readonly HashSet<string> Inactive = new HashSet<string>();

	/// <summary>A new object carrying the component T, under parent when given.</summary>
	public static T Add<T>(GameObject parent = null, string name = null) where T : Component
	{
		GameObject g = new GameObject(name ?? typeof(T).Name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		return g.AddComponent<T>();
	}

	/// <summary>Fills the empty fields of every component in the scene, placeholders' own included.</summary>
	public void FillAll()
	{
		foreach (GameObject g in EngineHost.Objects.ToList())
			foreach (Component c in g.GetComponents<Component>()) Fill(c, 0);
	}

	void Fill(Component c, int depth)
	{
		if (c is Transform || depth > 3) return;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.IsDefined(typeof(HideInInspector))) continue;
			string key = Key(c.GetType(), f);
			object value = f.GetValue(c);
			Type t = f.FieldType;
			if (t == typeof(string)) { if (value == null) f.SetValue(c, ""); }
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) { if (value == null) f.SetValue(c, Activator.CreateInstance(t)); }
			else if (t.IsArray && (value == null || ((Array)value).Length == 0))
			{
				Type e = t.GetElementType();
				int n;
				if (!Sizes.TryGetValue(key, out n)) n = 3;
				Array a = Array.CreateInstance(e, n);
				for (int i = 0; i < n; i++)
					a.SetValue(e == typeof(string) ? "" : typeof(UnityEngine.Object).IsAssignableFrom(e) ? Placeholder(c, f, e, key, f.Name + "[" + i + "]", depth) : Activator.CreateInstance(e), i);
				f.SetValue(c, a);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && value == null) f.SetValue(c, Placeholder(c, f, t, key, f.Name, depth));
		}
	}

	string Key(Type owner, FieldInfo f)
	{
		for (Type t = owner; t != null; t = t.BaseType)
			if (Extras.ContainsKey(t.Name + "." + f.Name) || Sizes.ContainsKey(t.Name + "." + f.Name) || Inactive.Contains(t.Name + "." + f.Name)) return t.Name + "." + f.Name;
		return f.Name;
	}

	object Placeholder(Component owner, FieldInfo f, Type t, string key, string name, int depth)
	{
		if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
		{
			UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(t);
			blank.name = name;
			return blank;
		}
		GameObject g = new GameObject(name);
		g.transform.SetParent(owner.transform, false);
		if (Inactive.Contains(key)) g.SetActive(false);
		Type[] extra;
		if (t != typeof(GameObject)) g.AddComponent(t);
		if (Extras.TryGetValue(key, out extra)) foreach (Type x in extra) g.AddComponent(x);
		foreach (Component pc in g.GetComponents<Component>()) Fill(pc, depth + 1);
		return t == typeof(GameObject) ? (object)g : g.GetComponent(t);
	}
}

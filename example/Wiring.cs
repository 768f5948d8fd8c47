// The host that plays Unity's part (scene data, prefabs, the frame loop, input): this file stands
// in for the inspector. Unity fills a script's public fields from the scene or prefab data; here,
// after a scene or prefab has been built, every public field of a script that is still null gets
// an object made after the field (a widget child named like it, a list, a button, a registered
// prefab, or the script found in the same scene). The per-class specifics are the small tables
// that Scenes.cs fills: PrefabOf, ComponentsOf, LinkOf, ChildrenOf, Setup, StartsInactive,
// NoCreate. HOST_DEBUG=1 in the environment prints each script child the wiring has to add.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Wiring
{
	// ---- tables (keys are "Class.field"; ChildrenOf also takes a bare "Class" for the script's own object) ----

	// A public GameObject field the code Instantiates -> the name of the prefab it gets.
	public static readonly Dictionary<string, string> PrefabOf = new Dictionary<string, string>();
	// The components (type names) on the object made for a GameObject/Transform field, replacing
	// the default set (e.g. "UIRoom.tran_role0" -> PlayObj).
	public static readonly Dictionary<string, string[]> ComponentsOf = new Dictionary<string, string[]>();
	// A field that points at an object elsewhere in the same tree: a path from the root ("" = the root).
	public static readonly Dictionary<string, string> LinkOf = new Dictionary<string, string>();
	// Named children the code Finds under the field's object: "name" or "a/b:Comp+Comp".
	public static readonly Dictionary<string, string[]> ChildrenOf = new Dictionary<string, string[]>();
	// Extra set-up of the object made for a field (positions, int fields...).
	public static readonly Dictionary<string, Action<GameObject>> Setup = new Dictionary<string, Action<GameObject>>();
	// Objects made for these fields start inactive (shown by the code when needed).
	public static readonly HashSet<string> StartsInactive = new HashSet<string>();
	// Script fields the code assigns itself: left null rather than given a new child.
	public static readonly HashSet<string> NoCreate = new HashSet<string>();
	// Prefab name -> prefab asset (Scenes.Prefab).
	public static Func<string, GameObject> PrefabLookup;
	// Print what could not be wired (missing classes, missing link targets).
	public static bool Verbose = true;

	static readonly Assembly Client = typeof(Game).Assembly;
	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
	static readonly HashSet<string> warned = new HashSet<string>();
	static HashSet<GameObject> seen;

	public static void Clear()
	{
		PrefabOf.Clear(); ComponentsOf.Clear(); LinkOf.Clear(); ChildrenOf.Clear(); Setup.Clear();
		StartsInactive.Clear(); NoCreate.Clear();
	}

	// Warns about table keys whose class or field does not exist (a typo).
	public static void CheckKeys()
	{
		List<string> keys = new List<string>();
		keys.AddRange(PrefabOf.Keys); keys.AddRange(ComponentsOf.Keys); keys.AddRange(LinkOf.Keys);
		keys.AddRange(ChildrenOf.Keys); keys.AddRange(Setup.Keys); keys.AddRange(StartsInactive); keys.AddRange(NoCreate);
		foreach (string key in keys)
		{
			string[] cf = key.Split('.');
			Type t = T(cf[0]);
			if (t != null && cf.Length > 1 && t.GetField(cf[1], BindingFlags.Public | BindingFlags.Instance) == null)
				Warn("table key " + key + ": no such public field");
		}
	}

	public static void Warn(string text)
	{
		if (Verbose && warned.Add(text)) Console.WriteLine("[host] " + text);
	}

	// A script, engine or NGUI type by its simple name (null, with one warning, if there is none).
	public static Type T(string name)
	{
		Type t;
		if (types.TryGetValue(name, out t)) return t;
		foreach (Assembly a in new[] { Client, typeof(GameObject).Assembly, typeof(UILabel).Assembly })
		{
			t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
			if (t != null) break;
		}
		if (t == null) Warn("no class " + name);
		types[name] = t;
		return t;
	}

	public static bool IsScript(Type t) { return t != null && t.Assembly == Client && typeof(MonoBehaviour).IsAssignableFrom(t); }

	// ---- building helpers ----

	// The child at `path` under parent (made if missing, parented before any component is added so
	// that a prefab's children stay assets), with the listed components.
	public static GameObject Child(GameObject parent, string path, params string[] comps)
	{
		GameObject g = parent;
		foreach (string part in path.Split('/'))
		{
			if (part.Length == 0) continue;
			Transform t = g.transform.Find(part);
			if (t == null)
			{
				GameObject n = new GameObject(part);
				n.transform.parent = g.transform;
				n.transform.localPosition = new Vector3(0, 0, 0);
				n.transform.localScale = new Vector3(1, 1, 1);
				g = n;
			}
			else g = t.gameObject;
		}
		foreach (string c in comps) Add(g, c);
		return g;
	}

	// Adds the component (by type name) unless the object has it; null if the class is missing.
	public static Component Add(GameObject g, string typeName)
	{
		Type t = T(typeName);
		return t == null ? null : Add(g, t);
	}

	public static Component Add(GameObject g, Type t)
	{
		if (t == typeof(Transform)) return g.transform;
		foreach (Component c in g.GetComponents<Component>())
			if (c.GetType() == t) return c;
		Component added = g.AddComponent(t);
		Defaults(g, added);
		return added;
	}

	// What a fresh widget needs to be usable: an input's label, a texture's picture, a collider's size.
	static void Defaults(GameObject g, Component c)
	{
		if (c is UIInput input)
		{
			if (input.label == null) input.label = (UILabel)Add(Child(g, "Label"), typeof(UILabel));
			if (g.GetComponent<BoxCollider>() == null) Add(g, typeof(BoxCollider));
		}
		else if (c is UITexture tex)
		{
			if (tex.mainTexture == null) tex.mainTexture = new Texture();
		}
		else if (c is BoxCollider box)
		{
			box.size = new Vector3(100, 60, 0);
		}
	}

	// The default objects of a plain GameObject field: a button with its sprite, collider and label.
	public static void Button(GameObject g)
	{
		UISprite sprite = (UISprite)Add(g, typeof(UISprite));
		if (string.IsNullOrEmpty(sprite.spriteName) && g.name.StartsWith("but", StringComparison.OrdinalIgnoreCase))
			sprite.spriteName = g.name;   // a button's art, named like it (so that `show` lists it)
		Add(g, typeof(UIButton));
		Add(g, typeof(BoxCollider));
		if (g.transform.Find("Label") == null) Add(Child(g, "Label"), typeof(UILabel));
	}

	// Sets a field or property of the named component on g.
	public static void Set(GameObject g, string typeName, string member, object value)
	{
		Type t = T(typeName);
		if (t == null) return;
		Component c = null;
		foreach (Component x in g.GetComponents<Component>()) if (t.IsInstanceOfType(x)) { c = x; break; }
		if (c == null) { Warn("Set: " + g.name + " has no " + typeName); return; }
		FieldInfo f = t.GetField(member, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		if (f != null) { f.SetValue(f.IsStatic ? null : c, value); return; }
		PropertyInfo p = t.GetProperty(member, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		if (p != null && p.CanWrite) { p.SetValue(c, value); return; }
		Warn("Set: no member " + typeName + "." + member);
	}

	// ---- the wiring ----

	// Fills the null public fields of every script in the tree under root (objects made for the
	// fields are wired in turn).
	public static void Wire(GameObject root)
	{
		bool outer = seen == null;
		if (outer) seen = new HashSet<GameObject>();
		try { WireTree(root, root); }
		finally { if (outer) seen = null; }
	}

	static void WireTree(GameObject root, GameObject g)
	{
		if (!seen.Add(g)) return;
		foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
			if (IsScript(mb.GetType())) WireScript(root, mb);
		List<Transform> kids = new List<Transform>();
		for (int i = 0; i < g.transform.childCount; i++) kids.Add(g.transform.GetChild(i));
		foreach (Transform k in kids) WireTree(root, k.gameObject);
	}

	static void WireScript(GameObject root, MonoBehaviour mb)
	{
		Type t = mb.GetType();
		AddChildren(mb.gameObject, t.Name);
		foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.DeclaringType.Assembly != Client || !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)) continue;
			UnityEngine.Object cur = f.GetValue(mb) as UnityEngine.Object;
			if (cur != null) continue;
			string key = t.Name + "." + f.Name;
			UnityEngine.Object v = Resolve(root, mb, f, key);
			if (v != null) f.SetValue(mb, v);
		}
	}

	static UnityEngine.Object Resolve(GameObject root, MonoBehaviour mb, FieldInfo f, string key)
	{
		Type ft = f.FieldType;
		GameObject owner = mb.gameObject;
		string link;
		if (LinkOf.TryGetValue(key, out link))
		{
			Transform lt = link.Length == 0 ? root.transform : root.transform.Find(link);
			if (lt == null) { Warn("link " + key + " -> " + root.name + "/" + link + " not found"); return null; }
			return As(lt.gameObject, ft, key);
		}
		string prefab;
		if (PrefabOf.TryGetValue(key, out prefab))
		{
			GameObject p = PrefabLookup == null ? null : PrefabLookup(prefab);
			if (p == null) { Warn("prefab " + prefab + " for " + key + " not registered"); return null; }
			return As(p, ft, key);
		}
		if (ft == typeof(Texture)) return new Texture();
		if (ft == typeof(AudioClip)) { AudioClip clip = new AudioClip(); clip.name = f.Name; return clip; }
		if (IsScript(ft))
		{
			Transform named = owner.transform.Find(f.Name);
			if (named != null && Get(named.gameObject, ft) != null) return Get(named.gameObject, ft);
			Component found = FindInTree(root, ft);
			if (found != null) return found;
			if (NoCreate.Contains(key)) return null;
			if (Environment.GetEnvironmentVariable("HOST_DEBUG") != null) Console.WriteLine("[host] new " + ft.Name + " for " + key + " under " + owner.name);
			return As(MakeFieldChild(root, owner, f.Name, ft, key), ft, key);
		}
		if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
		{
			if (ft == typeof(GameObject) && f.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0)
				Warn("prefab field " + key + " has no entry in the prefab table");
			Transform named = owner.transform.Find(f.Name);
			GameObject c = named != null ? named.gameObject : MakeFieldChild(root, owner, f.Name, ft, key);
			return As(c, ft, key);
		}
		return null;
	}

	// The object as the field's type: the GameObject itself, its Transform or its component of that type.
	static UnityEngine.Object As(GameObject g, Type ft, string key)
	{
		if (g == null) return null;
		if (ft == typeof(GameObject)) return g;
		if (ft == typeof(Transform)) return g.transform;
		Component c = Get(g, ft);
		if (c == null && typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract) c = Add(g, ft);
		if (c == null) Warn(key + ": " + g.name + " has no " + ft.Name);
		return c;
	}

	// The first component of type t on g (null if none).
	public static Component Get(GameObject g, Type t)
	{
		foreach (Component c in g.GetComponents<Component>())
			if (t.IsInstanceOfType(c)) return c;
		return null;
	}

	static Component FindInTree(GameObject root, Type ft)
	{
		foreach (Component c in root.GetComponentsInChildren<Component>(true))
			if (ft.IsInstanceOfType(c)) return c;
		return null;
	}

	static GameObject MakeFieldChild(GameObject root, GameObject owner, string name, Type ft, string key)
	{
		GameObject c = Child(owner, name);
		string[] comps;
		if (ComponentsOf.TryGetValue(key, out comps))
		{
			foreach (string n in comps) Add(c, n);
			if (ft != typeof(GameObject) && ft != typeof(Transform)) Add(c, ft);
		}
		else if (ft == typeof(GameObject)) Button(c);
		else if (ft == typeof(Transform)) Add(c, typeof(UIGrid));
		else if (ft == typeof(UIButton)) { Add(c, typeof(UISprite)); Add(c, typeof(UIButton)); Add(c, typeof(BoxCollider)); }
		else Add(c, ft);
		AddChildren(c, key);
		Action<GameObject> setup;
		if (Setup.TryGetValue(key, out setup)) setup(c);
		if (StartsInactive.Contains(key)) c.SetActive(false);
		WireTree(root, c);
		return c;
	}

	// The named children the code Finds: "name" (kind from the name: lab_ -> UILabel, spx_ ->
	// UISprite, else a button) or "a/b:Comp+Comp".
	static void AddChildren(GameObject g, string key)
	{
		string[] specs;
		if (!ChildrenOf.TryGetValue(key, out specs)) return;
		foreach (string spec in specs)
		{
			string path = spec, comps = null;
			int colon = spec.IndexOf(':');
			if (colon >= 0) { path = spec.Substring(0, colon); comps = spec.Substring(colon + 1); }
			if (g.transform.Find(path) != null) continue;
			GameObject c = Child(g, path);
			string leaf = c.name;
			if (comps != null) { foreach (string n in comps.Split('+')) if (n.Length > 0) Add(c, n); }
			else if (leaf.StartsWith("lab_", StringComparison.OrdinalIgnoreCase) || leaf == "Label") Add(c, typeof(UILabel));
			else if (leaf.StartsWith("spx_", StringComparison.OrdinalIgnoreCase)) Add(c, typeof(UISprite));
			else Button(c);
		}
	}
}

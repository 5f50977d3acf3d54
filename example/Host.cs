using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The example host: starts like a player build (scene 0) and takes typed commands in place of
/// taps, one a line, printing the engine's log as it happens.
/// </summary>
public static class Host
{
	const float FrameTime = 1f / 30f;

	public static Action<string> write = Console.WriteLine;

	public static void Main()
	{
		Engine.output = line => write(line);
		Start();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line);
	}

	// A fresh run: the scenes registered and scene 0 loaded.
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.FinishLoad();
	}

	public static void Run(string line)
	{
		// A name with spaces goes in quotes: click "User Interface" scorefun
		string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait":
				for (float left = float.Parse(words[1], CultureInfo.InvariantCulture); left > FrameTime / 2f; left -= FrameTime)
					Engine.Frame(FrameTime);
				return;
			case "load":
				Application.LoadLevel(words[1]);
				break;
			case "key":
				Engine.PressKey(words[1]);
				break;
			case "touch":
				float[] n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
				Engine.AddTouch(n[0], n[1], n[2], n[3]);
				break;
			case "prefs":
				foreach (string pref in Engine.Prefs()) write(pref);
				return;
			case "show":
				GameObject shown = Object(words[1], true);
				if (shown != null) Show(shown);
				return;
			case "click":
				if (!Click(words)) return;
				break;
			case "trigger":
			case "collide":
				GameObject target = Object(words[1], false), other = Object(words[2], true);
				if (target == null || other == null) return;
				if (words[0] == "trigger") Engine.Trigger(target, other);
				else Engine.Collide(target, other);
				break;
			case "activate":
				GameObject inactive = Object(words[1], true);
				if (inactive == null) return;
				inactive.SetActive(true);
				break;
			default:
				write("unknown command: " + words[0]);
				return;
		}
		Engine.Frame(FrameTime);
	}

	// A button: the public method on the object's behaviours, given the named object's component
	// of the parameter's type.
	static bool Click(string[] words)
	{
		GameObject go = Object(words[1], false);
		if (go == null) return false;
		bool found = false;
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = b.GetType().GetMethods().FirstOrDefault(mi => mi.Name == words[2] && mi.GetParameters().Length == words.Length - 3);
			if (m == null) continue;
			object[] args = new object[words.Length - 3];
			if (args.Length == 1)
			{
				GameObject arg = Object(words[3], true);
				if (arg == null) return false;
				args[0] = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(m.GetParameters()[0].ParameterType).Invoke(arg, null);
			}
			Engine.Call(b, m, args);
			found = true;
		}
		if (!found) write("unknown method: " + words[1] + " " + words[2]);
		return found;
	}

	static GameObject Object(string name, bool inactiveToo)
	{
		GameObject go = inactiveToo ? Engine.FindAny(name) : GameObject.Find(name);
		if (go == null) write("unknown object: " + name);
		return go;
	}

	static void Show(GameObject go)
	{
		write(go.name + (go.activeInHierarchy ? " active" : " inactive"));
		write("  position=" + Format(go.transform.position));
		write("  rotation=" + Format(go.transform.rotation));
		if (go.transform.parent != null) write("  parent=" + go.transform.parent.name);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			Behaviour b = c as Behaviour;
			write("  " + c.GetType().Name + (b == null || b.enabled ? " enabled" : " disabled"));
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
					if (Printable(f.FieldType)) write("    " + f.Name + "=" + Format(f.GetValue(f.IsStatic ? null : c)));
		}
	}

	static bool Printable(Type t)
	{
		if (t.IsArray) t = t.GetElementType();
		return t.IsPrimitive || t == typeof(string) || Numbers(t);
	}

	// A struct of numbers, such as Vector3, Quaternion or Color.
	static bool Numbers(Type t)
	{
		return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.GetFields(BindingFlags.Public | BindingFlags.Instance).All(f => f.FieldType.IsPrimitive);
	}

	static string Format(object value)
	{
		if (value is IEnumerable list && !(value is string)) return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		if (value is float f) return Math.Round(f, 3).ToString(CultureInfo.InvariantCulture);
		if (value != null && Numbers(value.GetType())) return "(" + string.Join(", ", value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(n => Format(n.GetValue(value)))) + ")";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}

/*
 * Builds a scene from script type names, then plays it one text line at a time. Run resets the
 * shared object list and adds a Player tagged Player with a Collider. It then gives each script
 * its own object and fills null public fields through Fill. Command sends Start once, then turns
 * each line into messages through Send. Find and Number throw FormatException, so a bad line
 * prints Usage and the loop goes on.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A scene of the named scripts, driven by commands read one a line, as the engine would drive it.
/// </summary>
public static class Scene
{
	const string Usage = "commands: frame [SECONDS] | click X Y | enter NAME [TAG] | exit NAME [TAG] | player X Y Z | set NAME.FIELD VALUE | show";
	static bool started;

	public static void Run(string[] scripts, TextReader input)
	{
		GameObject.all.Clear();
		started = false;
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent(typeof(Collider));
		foreach (string script in scripts)
		{
			// Repeats get numbered names: the arguments spher spher give objects spher and spher2.
			int count = GameObject.all.FindAll(o => o.components.Exists(c => c.GetType().Name == script)).Count;
			new GameObject(count == 0 ? script : script + (count + 1)).AddComponent(typeof(Slender).Assembly.GetType(script, true));
		}
		// Walks a copy, since Fill adds GameObjects; value-type fields come back boxed and never
		// null, so only reference fields get filled.
		foreach (GameObject holder in GameObject.all.ToArray())
			foreach (Component script in holder.components)
				foreach (FieldInfo slot in script.GetType().GetFields())
					if (slot.GetValue(script) == null)
						slot.SetValue(script, Fill(slot));
		string line;
		while ((line = input.ReadLine()) != null)
		{
			try
			{
				Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (FormatException)
			{
				Console.WriteLine(Usage);
			}
		}
	}

	// What a scene would hold in an empty slot: a new object, a blank placeholder, or the script of
	// that type in the scene.
	static object Fill(FieldInfo slot)
	{
		Type type = slot.FieldType;
		if (type == typeof(GameObject))
		{
			GameObject made = new GameObject(slot.Name);
			made.active = false;
			return made;
		}
		if (type == typeof(Texture2D))
			return new Texture2D(1, 1) { name = slot.Name };
		if (type == typeof(Font) || type == typeof(AudioClip))
		{
			UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(type);
			placeholder.name = slot.Name;
			return placeholder;
		}
		// Otherwise the first script, in object order, that the field type accepts, or null when
		// there is none.
		foreach (GameObject holder in GameObject.all)
		{
			Component script = holder.components.Find(c => type.IsInstanceOfType(c));
			if (script != null)
				return script;
		}
		return null;
	}

	static void Command(string[] words)
	{
		if (words.Length == 0)
			return;
		// The commands set, player and show never trigger Start, so they can configure fields and
		// positions before it runs; any other command sends Start first, even one that then prints
		// Usage.
		if (words[0] != "set" && words[0] != "player" && words[0] != "show" && !started)
		{
			started = true;
			Send("Start");
		}
		if (words[0] == "frame" && words.Length <= 2)
		{
			Time.deltaTime = words.Length == 2 ? Number(words[1]) : 0.02f;
			Send("Update");
			Send("OnGUI");
		}
		else if (words[0] == "click" && words.Length == 3)
		{
			// GUI clears the click at the first Button that contains it; clearing it here keeps
			// later OnGUI passes free of clicks.
			GUI.click = new[] { Number(words[1]), Number(words[2]) };
			Send("OnGUI");
			GUI.click = null;
		}
		else if ((words[0] == "enter" || words[0] == "exit") && (words.Length == 2 || words.Length == 3))
		{
			string tag = words.Length == 3 ? words[2] : "Player";
			// A Player tag reuses the Player's Collider; any other tag makes a new tagged object,
			// which stays in the scene and appears in show.
			Component other = tag == "Player" ? Find(tag).components[0] : new GameObject(tag) { tag = tag }.AddComponent(typeof(Collider));
			Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
		}
		else if (words[0] == "player" && words.Length == 4)
			Find("Player").transform.position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
		else if (words[0] == "set" && words.Length == 3 && words[1].Contains('.'))
		{
			string[] path = words[1].Split('.');
			Component script = Find(path[0]).components.Find(c => c.GetType().GetField(path[1]) != null) ?? throw new FormatException();
			FieldInfo field = script.GetType().GetField(path[1]);
			// Invariant culture, as in Number, so a value like 0.6 parses in any locale.
			field.SetValue(script, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
		}
		else if (words[0] == "show" && words.Length == 1)
			foreach (GameObject o in GameObject.all)
			{
				Vector3 p = o.transform.position;
				Quaternion q = o.transform.rotation;
				Texture t = o.renderer.material.mainTexture;
				// Rotation is rounded to three places, as in 0,0.383,0,0.924; texture size appears
				// only when the material has a main texture.
				Console.WriteLine(FormattableString.Invariant($"{o.name} active={o.active} destroyed={o.destroyed} position={p.x},{p.y},{p.z} rotation={q.x:0.###},{q.y:0.###},{q.z:0.###},{q.w:0.###}") + (t == null ? "" : " texture=" + t.width + "x" + t.height));
			}
		else
			throw new FormatException();
	}

	static void Send(string message)
	{
		// Walks a copy because a handler may create GameObjects while the list is being walked.
		foreach (GameObject o in GameObject.all.ToArray())
			o.SendMessage(message);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		return GameObject.all.Find(o => o.name == name) ?? throw new FormatException();
	}
}

using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: plays the scenes on the engine stand-in from commands typed one a line, as
/// Unity's player and a pointer would. No rule of the game is here.
/// </summary>
public static class Program
{
	const float frame = 0.02f;

	public static void Main ()
	{
		Scenes.Register();
		Engine.Load("Splash");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>
	/// Carries out one command, then runs one frame, or the frames that wait asks for.
	/// </summary>
	public static void Command (string line)
	{
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		float seconds = 0;
		if (word.Length == 2 && word[0] == "click")
		{
			var target = Pointed(word[1]);
			target?.SendMessage("OnClick");
			target?.SendMessage("OnMouseDown");
		}
		else if (word.Length == 3 && word[0] == "hover" && (word[2] == "on" || word[2] == "off"))
			Pointed(word[1])?.SendMessage("OnHover", word[2] == "on");
		else if (word.Length == 2 && word[0] == "key" && (word[1] == "up" || word[1] == "down"))
			Input.keysDown.Add(word[1] == "up" ? KeyCode.UpArrow : KeyCode.DownArrow);
		else if (word.Length == 2 && word[0] == "scroll" && (word[1] == "up" || word[1] == "down"))
			Input.scrollWheel = word[1] == "up" ? 0.1f : -0.1f;
		else if (word.Length == 2 && word[0] == "wait" && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			frames = (int)Math.Round(seconds / frame);
		else if (word.Length == 2 && word[0] == "page")
			GameObject.Find("KongregateAPI")?.SendMessage("OnKongregateAPILoaded", word[1]);
		else if (word.Length <= 2 && word.FirstOrDefault() == "show")
			Show(word.Length == 2 ? word[1] : null);
		else
		{
			Console.WriteLine("unknown command: " + line);
			frames = 0;
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame(frame);
	}

	/// <summary>
	/// A pointer reaches only an active object whose Collider is enabled.
	/// </summary>
	static GameObject Pointed (string name)
	{
		var target = GameObject.Find(name);
		if (target != null && target.collider != null && target.collider.enabled)
			return target;
		Console.WriteLine(target == null ? "no active object named " + name : name + " can't be clicked now");
		return null;
	}

	static void Show (string name)
	{
		if (name == null)
		{
			Console.WriteLine("scene " + Application.loadedLevelName);
			foreach (var shown in Engine.objects.Where(o => o.activeSelf))
				Console.WriteLine("  " + shown.name + (shown.GetComponent(typeof(UILabel)) is UILabel label ? ": " + Text(label.text) : string.Empty));
			return;
		}
		var named = Engine.objects.FirstOrDefault(o => o.name == name);
		if (named == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		Console.WriteLine(name + (named.activeSelf ? " (active)" : " (inactive)"));
		foreach (var component in named.GetComponents(typeof(Component)))
		{
			var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Text(f.GetValue(component)))));
		}
	}

	static string Text (object value) => Convert.ToString(value, CultureInfo.InvariantCulture)?.Replace("\n", "\\n");
}

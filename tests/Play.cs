using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved progress and no objects, then plays the example's scenes as the
/// host does. What the page is sent is read from standard output.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter page = new StringWriter();

	protected Play ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.DeleteAll();
		Engine.objects.Clear();
		addSpirit.bonusMultiplier = 1;
		addSpirit.spiritBoost = 1;
		addSpirit.spiritTimer = 0;
		Console.SetOut(page);
		Console.SetError(TextWriter.Null);
		Scenes.Register();
	}

	/// <summary>
	/// Loads a planet and lets its first frame run.
	/// </summary>
	protected static void Planet (string scene = "One")
	{
		Engine.Load(scene);
		Do("wait 0.02");
	}

	protected static void Do (params string[] commands)
	{
		foreach (var command in commands)
			Program.Command(command);
	}

	protected static T Get<T> (string name) where T : Component => (T)Engine.objects.Find(o => o.name == name).GetComponent(typeof(T));

	protected static string Text (string name) => Get<UILabel>(name).text;
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the program as a user would, through the start's commands, on a prefs file of its own.
public abstract class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N") + ".prefs.txt");

	protected Play() { Launch(); }

	public void Dispose() { File.Delete(prefs); }

	// The statics as they stand before any scene runs, taken once for every test.
	static readonly List<KeyValuePair<FieldInfo, object>> firstValues = FirstValues();

	static List<KeyValuePair<FieldInfo, object>> FirstValues()
	{
		var values = new List<KeyValuePair<FieldInfo, object>>();
		foreach (var type in new[] { typeof(GUIScript), typeof(Host), typeof(Program) }.SelectMany(a => a.Assembly.GetTypes()))
		{
			if (type.IsGenericTypeDefinition)
				continue;
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
					values.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
			}
		}
		return values;
	}

	// A start of the program: every static back to its first value (collections empty again), as in a new process.
	protected void Launch()
	{
		foreach (var pair in firstValues)
		{
			object value = pair.Value;
			if (value != null && value.GetType().Namespace == "System.Collections.Generic")
				value = Activator.CreateInstance(value.GetType());
			pair.Key.SetValue(null, value);
		}
		Host.Output = TextWriter.Null;
		Program.Start(prefs);
	}

	// Runs the commands and returns what they printed.
	protected List<string> Do(params string[] commands)
	{
		Host.Log.Clear();
		foreach (var command in commands)
			Program.Execute(command);
		return new List<string>(Host.Log);
	}

	protected static List<string> Screen() { return Host.Show().Select(line => line.Trim()).ToList(); }
	protected static bool Shows(string name) { return Host.Find(name) != null; }
	protected static string TextOf(string name) { return Host.Find(name).GetComponent<Text>().text; }
	protected static string SpriteOf(string name) { return Host.Find(name).GetComponent<Image>().sprite.name; }

	protected static WeaponBehavior InHand()
	{
		var weapons = Host.Find("Player").GetComponent<PlayerWeapons>();
		return weapons.weaponOrder[weapons.childNum].GetComponent<WeaponBehavior>();
	}

	protected static void Saved(string key, int value) { PlayerPrefs.SetInt(key, value); }
	protected static void Saved(string key, float value) { PlayerPrefs.SetFloat(key, value); }

	protected List<string> StartMission(int mission)
	{
		return Do("click play", "wait 1.6", "click mission" + mission, "wait 3.5");
	}

	protected static List<string> Zombies() { return Screen().Where(line => line.StartsWith("zombie")).ToList(); }

	// Shoots each zombie that shows, then returns the kill count on the HUD.
	protected int ShootAll()
	{
		foreach (var zombie in Zombies())
			Do("shoot " + zombie);
		return int.Parse(TextOf("KilledText"));
	}
}

// The start: it does Unity's part. It registers the two scenes, loads the menu, and then runs frames
// on commands typed one a line (or piped from a file) until quit or the end of the input.
using System;
using UnityEngine;

public static class Program
{
	public const string Commands = "commands: wait S | click NAME | key escape | tap | show | shoot NAME | quit";

	public static int Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "playerprefs.txt");
		Console.WriteLine(Commands);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			if (!Execute(line))
				break;
		}
		return 0;
	}

	public static void Start(string prefsFile)
	{
		PlayerPrefs.filePath = prefsFile;
		Host.RegisterScene(1, MenuScene.Build);
		Host.RegisterScene(2, GameScene.Build);
		Host.Start(1);
		Host.RunFrame();
	}

	// Runs one command; false once the program is to stop.
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string argument = words.Length > 1 ? words[1].Trim() : "";
		double seconds;
		if (command == "quit")
			return false;
		if (command == "wait" && double.TryParse(argument, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
			Host.Run((float)seconds);
		else if (command == "click" && argument != "")
		{
			Host.Click(argument);
			Host.RunFrame();
		}
		else if (command == "key" && argument == "escape")
		{
			Host.PressKey(KeyCode.Escape);
			Host.RunFrame();
		}
		else if (command == "tap")
		{
			Host.Tap();
			Host.RunFrame();
		}
		else if (command == "show")
		{
			foreach (var shown in Host.Show())
				Console.WriteLine(shown);
		}
		else if (command == "shoot" && argument != "")
			Shoot(argument);
		else if (command != "")
			Console.WriteLine("unknown command: " + line.Trim() + "\n" + Commands);
		return !Host.QuitRequested;
	}

	// Drags the view onto the object, through the player's mouse look, then presses fire.
	static void Shoot(string name)
	{
		GameObject target = Host.Find(name);
		GameObject player = Host.Find("Player");
		if (target == null || player == null)
		{
			Console.WriteLine("nothing named " + name + " shows here");
			return;
		}
		var head = target.GetComponentInChildren<SphereCollider>();
		Vector3 aim = head != null ? head.transform.position + head.center : target.transform.position;
		Vector3 way = aim - player.transform.position;
		Vector3 facing = player.transform.eulerAngles;
		double yaw = Math.Atan2(way.x, way.z) * 180 / Math.PI;
		double pitch = -Math.Asin(way.y / way.magnitude) * 180 / Math.PI;
		var look = player.GetComponent<SmoothMouseLook>();
		Host.SetAxis("Mouse X", Turn(facing.y, yaw) / look.sensitivityX);
		Host.SetAxis("Mouse Y", -Turn(facing.x, pitch) / look.sensitivityY);
		Host.RunFrame();
		Host.Click("fire");
		Host.RunFrame();
	}

	static float Turn(double from, double to)
	{
		double turn = (to - from) % 360;
		return (float)(turn > 180 ? turn - 360 : turn < -180 ? turn + 360 : turn);
	}
}

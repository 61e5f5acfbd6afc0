// Stand-in for the Unity player: loads scene 0, then reads one command a line from standard input,
// runs frames of the stand-in engine and prints the scene index and what the last frame drew.
// Commands: frames N | hold KEY N | press KEY | type TEXT | click LABEL | look | quit
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start(0);
		Console.Write(Run(""));
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.Write(Run(line));
	}

	/// <summary>Starts the game at the scene with this build index.</summary>
	public static void Start(int index)
	{
		Engine.BuildScene = Scenes.Build;
		Engine.Start(index);
	}

	/// <summary>Carries out one command and returns what it prints.</summary>
	public static string Run(string command)
	{
		var words = command.Trim().Split(' ', 2);
		var rest = words.Length > 1 ? words[1] : "";
		var output = new StringBuilder();
		switch (words[0])
		{
			case "":
				break;
			case "frames":
				Frames(int.Parse(rest));
				break;
			case "hold":
				Hold(rest.Split(' ')[0], int.Parse(rest.Split(' ')[1]));
				break;
			case "press":
				Hold(rest, 1);
				break;
			case "type":
				Engine.Typed = rest;
				Frames(1);
				break;
			case "click":
				Engine.Click = rest;
				Frames(1);
				break;
			case "look":
				Look(output);
				break;
			default:
				output.AppendLine("unknown command: " + command);
				break;
		}
		output.AppendLine("scene " + Application.loadedLevel);
		foreach (var drawn in Engine.Drawn)
			output.AppendLine("  " + drawn);
		return output.ToString();
	}

	/// <summary>The key is held for that many frames and released in the next.</summary>
	static void Hold(string key, int frames)
	{
		Engine.Held.Add(key);
		Frames(frames);
		Engine.Held.Remove(key);
		Frames(1);
	}

	static void Frames(int count)
	{
		for (var i = 0; i < count && !Engine.QuitRequested; i++)
			Engine.Frame();
	}

	static void Look(StringBuilder output)
	{
		foreach (var thing in Engine.Objects.Where(g => g.renderer != null))
		{
			var p = thing.transform.position;
			output.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.##}, {2:0.##}, {3:0.##}) {4}", thing.tag, p.x, p.y, p.z, Name(thing.renderer.material.color)));
		}
		var muzzle = GameObject.FindGameObjectWithTag("Muzzle");
		if (muzzle != null)
			output.AppendLine(string.Format(CultureInfo.InvariantCulture, "Muzzle angle {0:0.#}", Angle(muzzle.transform)));
	}

	/// <summary>The launcher's turn about z in degrees, positive to the left.</summary>
	public static double Angle(Transform launcher)
	{
		var aim = launcher.rotation * Vector3.up;
		return Math.Atan2(-aim.x, aim.y) * 180 / Math.PI;
	}

	static string Name(Color color)
	{
		foreach (var (name, known) in new[] { ("red", Color.red), ("green", Color.green), ("blue", Color.blue), ("yellow", Color.yellow), ("gray", Color.gray), ("black", Color.black) })
			if (color.Equals(known))
				return name;
		return string.Format(CultureInfo.InvariantCulture, "rgb({0}, {1}, {2})", color.r, color.g, color.b);
	}
}

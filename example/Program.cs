// The example: plays the Unity player's part. It starts the game at Mainmenu and reads commands,
// one a line, from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

Scenes.Load("Mainmenu");
Console.Write(Commands.Show());
string line;
while (!Host.Quit && (line = Console.ReadLine()) != null)
	Console.Write(Commands.Run(line));

public static class Commands
{
	//---Runs one command, then shows the scene as Show does.
	public static string Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return string.Empty;
		try
		{
			switch (words[0])
			{
				case "press":
					var style = Host.Buttons.Find(b => b.name == words[1]);
					if (style == null)
						return "No button " + words[1] + " on screen.\n";
					Host.Press(style);
					Host.Frame(0);
					break;
				case "back":
					Host.SendKey(KeyCode.Escape);
					Host.Frame(0);
					break;
				case "wait":
					for (float left = float.Parse(words[1], CultureInfo.InvariantCulture); left > 0 && Host.SceneAsked == null && !Host.Quit; left -= 0.25f)
						Host.Frame(Math.Min(left, 0.25f));
					break;
				case "load":
					Application.LoadLevel(words[1]);
					break;
				case "send":
					var target = GameObject.Find(words[1]) ?? throw new ArgumentException("No object " + words[1] + " in the scene.");
					if (words.Length > 3)
						target.SendMessage(words[2], int.Parse(words[3]));
					else
						target.SendMessage(words[2]);
					break;
				default:
					return "Unknown command: " + words[0] + "\n";
			}
		}
		catch (Exception e)
		{
			return e.GetBaseException().Message + "\n";
		}
		return Show();
	}

	//---Loads the scene asked for, if any, runs a frame and tells what it drew and what stands in it.
	public static string Show()
	{
		if (Host.Quit)
			return "The game quit.\n";
		if (Host.SceneAsked != null)
			Scenes.Load(Host.SceneAsked);
		Host.Frame(0);
		var text = new StringBuilder("scene: " + Scenes.Current + "\n");
		foreach (var label in Host.Labels.Where(l => !string.IsNullOrEmpty(l)))
			text.Append("label: " + label + "\n");
		foreach (var button in Host.Buttons)
			text.Append("button: " + button.name + "\n");
		foreach (var go in Host.Objects.Where(g => g.activeSelf && !Scenes.Common.Contains(g.name)))
			text.Append("object: " + go.name + " " + go.transform.position + "\n");
		return text.ToString();
	}
}

// The start: builds the game, then takes pointer input from standard input a line at a time,
// each line followed by one frame of 0.02 s.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	const float frame = 0.02f;

	static void Main ()
	{
		Scenes.Start ();
		Engine.Frame (frame);
		for (string line; (line = Console.ReadLine ()) != null;) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string command = word.Length > 0 ? word [0] : "";
			if (command == "down")
				UICamera.Down (Number (word [1]), Number (word [2]));
			else if (command == "move")
				UICamera.Move (Number (word [1]), Number (word [2]));
			else if (command == "up")
				UICamera.Up ();
			else if (command == "wait") {
				for (int i = (int)Math.Round (Number (word [1]) / frame); i > 0; i--)
					Engine.Frame (frame);
				continue;
			} else if (command == "show")
				foreach (Transform root in Engine.roots)
					Show (root, "");
			else
				Console.WriteLine ("down X Y | move X Y | up | wait SECONDS | show");
			Engine.Frame (frame);
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// An active object, indented under its parent, with its world position, its layer and what
	/// its sprite or label holds.
	/// </summary>
	static void Show (Transform t, string indent)
	{
		GameObject go = t.gameObject;
		if (!go.activeSelf)
			return;
		UISprite sprite = go.GetComponent<UISprite> ();
		UILabel label = go.GetComponent<UILabel> ();
		Console.WriteLine (indent + go.name + " " + t.position + " " + Engine.layers [go.layer]
			+ (sprite != null ? " sprite " + sprite.spriteName : "") + (label != null ? " text " + label.text : ""));
		foreach (Transform child in t)
			Show (child, indent + "  ");
	}
}

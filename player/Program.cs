// The start, standing in for the Unity player: the build list, and the command loop that feeds the
// engine stand-in's input and runs its frames (see the README's Commands section).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static readonly string[] BuildList = {
		"Splash", "HomeScreen", "LevelScreen2", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "LevelScreen1"
	};

	static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null && Run (line)) {
		}
	}

	/// <summary>A new run: loads scene 0 and runs its first frame.</summary>
	public static void Start ()
	{
		Engine.Reset (BuildList, Scenes.Build);
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	/// <summary>Runs one command; false once the game has quit.</summary>
	public static bool Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var command = words.FirstOrDefault ();
		if (command == "wait" && words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
			Frames ((int)Math.Round (seconds / Time.deltaTime));
		else if (command == "tap" && words.Length == 3 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
		         && float.TryParse (words [2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
			Tap (new Vector3 (x, y, 0));
		else if (command == "tap" && words.Length == 2)
			Tap (Target (words [1])?.transform.position);
		else if (command == "drag" && words.Length == 3)
			Drag (Target (words [1]), Target (words [2]));
		else if (command == "key" && words.Length == 2 && Enum.TryParse (words [1], out KeyCode key)) {
			Input.key = key;
			Frames (1);
		} else if (command == "show" && words.Length == 1) {
			foreach (var o in Engine.objects.Where (o => o.GetComponent<Collider> () != null && Engine.HitAt (o.transform.position) == o))
				Console.WriteLine (o.name + " at " + o.transform.position);
		} else if (command == "show" && words.Length == 2)
			Show (words [1]);
		else if (command != null)
			Console.WriteLine ("unknown command: " + line);
		return !Engine.quit;
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame ();
	}

	/// <summary>The object of that name: active ones first, then the one with a collider.</summary>
	static GameObject Named (string name) =>
		Engine.objects.Where (o => o.name == name)
			.OrderBy (o => !o.activeInHierarchy).ThenBy (o => o.GetComponent<Collider> () == null).FirstOrDefault ();

	/// <summary>The active object of that name, the one with a collider where names repeat.</summary>
	static GameObject Target (string name)
	{
		var target = Named (name);
		if (target != null && target.activeInHierarchy)
			return target;
		Console.WriteLine ("nothing named " + name);
		return null;
	}

	static void Tap (Vector3? point)
	{
		if (point == null)
			return;
		Input.mousePosition = point.Value;
		Input.mouseDown = true;
		Frames (1);
		Input.mouseUp = true;
		Frames (1);
	}

	/// <summary>Presses on the piece, moves in even steps over 0.2 s onto the target, releases there.</summary>
	static void Drag (GameObject piece, GameObject target)
	{
		if (piece == null || target == null)
			return;
		Vector3 from = piece.transform.position, to = target.transform.position;
		Input.mousePosition = from;
		Input.mouseDown = true;
		Frames (1);
		for (int step = 1; step <= 10; step++) {
			Input.mousePosition = from + (to - from) * (step / 10f);
			Frames (1);
		}
		Input.mouseUp = true;
		Frames (1);
	}

	/// <summary>One line: the object's state, then its colour, sprite and text where it has them.</summary>
	static void Show (string name)
	{
		var o = Named (name);
		if (o == null) {
			Console.WriteLine ("nothing named " + name);
			return;
		}
		var line = name + " active=" + o.activeInHierarchy + " position=" + o.transform.position + " scale=" + o.transform.localScale;
		var sprite = o.GetComponent<SpriteRenderer> ();
		var renderer = o.GetComponent<Renderer> ();
		var text = o.GetComponent<TextMesh> ();
		if (sprite != null)
			line += " color=" + sprite.color + (sprite.sprite != null ? " sprite=" + sprite.sprite.name : "");
		else if (renderer != null)
			line += " color=" + renderer.material.color;
		if (text != null)
			line += " color=" + text.color + " text=\"" + text.text.Replace ("\n", "\\n") + "\"";
		Console.WriteLine (line);
	}
}

using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test is a new run of the player, its output read back as the commands run.</summary>
public abstract class PlayerTest : IDisposable
{
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected PlayerTest ()
	{
		Console.SetOut (output);
		LevelScreenScript1.LastLevel = 0;
		Program.Start ();
	}

	public void Dispose () => Console.SetOut (console);

	protected string Printed => output.ToString ();

	/// <summary>Runs the player's commands and returns what they printed.</summary>
	protected string Run (params string[] commands)
	{
		int from = output.GetStringBuilder ().Length;
		foreach (var command in commands)
			Program.Run (command);
		return output.ToString ().Substring (from);
	}

	protected string Show (string name) => Run ("show " + name);

	/// <summary>Checks that one printed line starts with a text and later holds another.</summary>
	protected static void HasLine (string printed, string start, string part) =>
		Assert.Matches ("(?m)^" + Regex.Escape (start) + ".*" + Regex.Escape (part), printed);

	/// <summary>Loads a scene by name, as the game's own buttons do, and runs its first frame.</summary>
	protected string Load (string scene)
	{
		Application.LoadLevel (scene);
		return Run ("wait 0.02");
	}
}

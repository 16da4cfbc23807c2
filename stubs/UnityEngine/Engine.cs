// Stand-in for the Unity engine (not the engine itself): the frame loop, coroutines on simulated
// time, scene loading from the build list, input fed by the player, and the static services the
// game's scripts call (Application, Screen, Handheld, PlayerPrefs, Debug, Time).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal static string[] buildList = new string[0];
		static Action<string> buildScene;
		/// <summary>Runs last in each frame; the tweens advance on it.</summary>
		internal static event Action FrameEnd;
		/// <summary>Runs when a scene goes; its tweens go with it.</summary>
		internal static event Action SceneEnd;
		static double time;
		static int frame;
		static int pendingLevel = -1;
		static GameObject pressed;
		internal static bool quit;

		/// <summary>A new run: no scene, no saved settings, time zero.</summary>
		internal static void Reset (string[] scenes, Action<string> builder)
		{
			Unload ();
			PlayerPrefs.values.Clear ();
			Input.EndFrame ();
			Input.mousePosition = Vector3.zero;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Application.loadedLevel = 0;
			buildList = scenes;
			buildScene = builder;
			time = frame = 0;
			pendingLevel = -1;
			quit = false;
		}

		internal static void LoadLevel (int index)
		{
			if (index >= 0 && index < buildList.Length)
				pendingLevel = index;
		}

		/// <summary>
		/// One frame of 0.02 s: a pending scene load, Start, the click on a Button, Update, the
		/// coroutines whose wait is over, the tweens, and the one-frame input cleared.
		/// </summary>
		internal static void Frame ()
		{
			frame++;
			time += Time.deltaTime;
			if (pendingLevel >= 0)
				Load ();
			foreach (var behaviour in Behaviours ().Where (b => !b.started && Live (b))) {
				behaviour.started = true;
				Send (behaviour, "Start");
			}
			Click ();
			foreach (var behaviour in Behaviours ().Where (b => b.started && Live (b)))
				Send (behaviour, "Update");
			foreach (var routine in routines.ToList ())
				if (routines.Contains (routine) && routine.frame < frame && time + 1e-6 >= routine.until)
					Step (routine);
			FrameEnd?.Invoke ();
			Input.EndFrame ();
		}

		static void Load ()
		{
			foreach (var behaviour in Behaviours ().Where (b => b.enabled && b.gameObject.activeInHierarchy))
				Send (behaviour, "OnDisable");
			Unload ();
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			Console.WriteLine ("scene: " + buildList [Application.loadedLevel]);
			buildScene (buildList [Application.loadedLevel]);
		}

		/// <summary>The scene goes: its objects, coroutines, tweens and the press held on it.</summary>
		static void Unload ()
		{
			objects.Clear ();
			routines.Clear ();
			SceneEnd?.Invoke ();
			pressed = null;
		}

		static List<MonoBehaviour> Behaviours () => objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();

		static bool Live (MonoBehaviour behaviour) =>
			behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.gameObject.components.Contains (behaviour);

		/// <summary>A Button's onClick runs when the press and the release hit its collider.</summary>
		static void Click ()
		{
			if (Input.mouseDown)
				pressed = HitAt (Input.mousePosition);
			if (Input.mouseUp) {
				var released = HitAt (Input.mousePosition);
				if (released != null && released == pressed)
					released.GetComponent<Button> ()?.onClick.Invoke ();
				pressed = null;
			}
		}

		/// <summary>The object a tap on this screen point hits, if any.</summary>
		internal static GameObject HitAt (Vector3 point) =>
			Physics.Raycast (Camera.main.ScreenPointToRay (point), out var hit) ? hit.collider.gameObject : null;

		/// <summary>Calls a script's message method, such as Start or Update, where it has one.</summary>
		internal static void Send (MonoBehaviour behaviour, string message)
		{
			var key = (behaviour.GetType (), message);
			if (!messages.TryGetValue (key, out var method))
				messages [key] = method = key.Item1.GetMethod (message,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine)
		{
			if (!routine.body.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			routine.until = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routine.frame = frame;
		}

		internal static void StopCoroutines (MonoBehaviour owner) => routines.RemoveAll (r => r.owner == owner);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>Fed by the player; the button and key flags last one frame.</summary>
	public static class Input
	{
		internal static bool mouseDown, mouseUp;
		internal static KeyCode? key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;

		public static bool GetMouseButtonUp (int button) => button == 0 && mouseUp;

		public static bool GetKey (KeyCode code) => key == code;

		public static bool GetKeyDown (KeyCode code) => key == code;

		internal static void EndFrame ()
		{
			mouseDown = mouseUp = false;
			key = null;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the next frame; an index or name outside the build list is ignored.</summary>
		public static void LoadLevel (int index) => Engine.LoadLevel (index);

		public static void LoadLevel (string name) => Engine.LoadLevel (Array.IndexOf (Engine.buildList, name));

		public static void OpenURL (string url) => Console.WriteLine ("open url: " + url);

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		/// <summary>A new run starts on the system's setting.</summary>
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Handheld
	{
		public static void Vibrate () => Console.WriteLine ("vibrate");
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static bool HasKey (string key) => values.ContainsKey (key);

		public static int GetInt (string key) => values.TryGetValue (key, out var value) ? value : 0;

		public static void SetInt (string key, int value) => values [key] = value;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}
}

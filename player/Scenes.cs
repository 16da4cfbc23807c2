// The scenes, standing in for the engine's scene files: one builder a scene, joining the game's own
// scripts to blank placeholder objects as the scenes would. No two colliders that can be tapped at
// the same time overlap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static class Scenes
{
	internal static void Build (string scene)
	{
		// The splash scene gets only its own script and skips Common, so it has no sound manager,
		// clips or ads.
		if (scene == "Splash") {
			Obj ("Splash").AddComponent<SplashScript> ().WaitTime = 2;
			return;
		}
		// Common runs before every other builder, so its SoundManager exists when HomeScreen links
		// the sound button to it.
		var sound = Common ();
		// Any build-list name not matched here must be a level number: "7" builds level 7, while
		// an unmatched non-numeric name makes int.Parse throw.
		if (scene == "HomeScreen")
			HomeScreen (sound);
		else if (scene == "LevelScreen2")
			LevelScreen2 ();
		else if (scene == "LevelScreen1")
			LevelScreen1 ();
		else
			Level (int.Parse (scene));
	}

	static GameObject Obj (string name, float x = 0, float y = 0, Transform parent = null, bool active = true, float z = 0)
	{
		var o = new GameObject (name);
		// The parent is set before the local position because Transform.position adds the parent's
		// position, so a child at (0, 2) under panelBg at (0, 7) sits at world (0, 9).
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, z);
		// Turning a new object off stops nothing, since no behaviour is attached yet; scripts
		// added later start only once it, and every parent, is active.
		o.SetActive (active);
		return o;
	}

	/// <summary>An object with a collider and a Button whose onClick calls click.</summary>
	static GameObject Tappable (string name, float x, float y, UnityAction click, Transform parent = null)
	{
		var o = Obj (name, x, y, parent);
		// The collider starts enabled, so the object is tappable at once unless the caller turns
		// it off.
		o.AddComponent<Collider> ();
		// Engine.Click invokes this onClick only when both press and release hit this collider.
		o.AddComponent<Button> ().onClick.AddListener (click);
		return o;
	}

	static GameObject WithSprite (GameObject o)
	{
		// A SpriteRenderer lets Program.Show print the object's colour and sprite name.
		o.AddComponent<SpriteRenderer> ();
		return o;
	}

	/// <summary>What a scene file's onClick entry does: calls the script's public method by name.</summary>
	static UnityAction Send (object target, string method, params object[] args) =>
		() => target.GetType ().GetMethod (method).Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);

	/// <summary>Fills the script's field with the objects, or with their component of the field's type.</summary>
	static void Set (object script, string field, params GameObject[] values)
	{
		// GetField without binding flags finds only public instance fields, so a missing or
		// private field makes info null.
		var info = script.GetType ().GetField (field);
		var type = info.FieldType.IsArray ? info.FieldType.GetElementType () : info.FieldType;
		var items = Array.CreateInstance (type, values.Length);
		for (int i = 0; i < values.Length; i++)
			items.SetValue (type == typeof (GameObject) ? values [i] : values [i].components.First (type.IsInstanceOfType), i);
		// A plain field takes the first object only, and an array field takes them all in order.
		info.SetValue (script, info.FieldType.IsArray ? items : items.GetValue (0));
	}

	/// <summary>In every scene but the splash: the sound manager, the clips and the ads.</summary>
	static SoundManager Common ()
	{
		var manager = Obj ("SoundManager").AddComponent<SoundManager> ();
		// Each audio source sits on its own child, so sound lines print "Bg", "Button" or "Sfx" as
		// the source's name.
		manager.Bg = Obj ("Bg", parent: manager.transform).AddComponent<AudioSource> ();
		manager.Bg.clip = new AudioClip { name = "music" };
		manager.Button = Obj ("Button", parent: manager.transform).AddComponent<AudioSource> ();
		manager.Sfx = Obj ("Sfx", parent: manager.transform).AddComponent<AudioSource> ();
		manager.isSound = true;
		manager.SoundOn = new Sprite { name = "SoundOn" };
		manager.SoundOff = new Sprite { name = "SoundOff" };
		var clips = Obj ("SoundClips").AddComponent<SoundClips> ();
		// Every public AudioClip field of SoundClips gets a clip named after the field, so a
		// played clip prints that field's name.
		foreach (var field in typeof (SoundClips).GetFields ().Where (f => f.FieldType == typeof (AudioClip)))
			field.SetValue (clips, new AudioClip { name = field.Name });
		// The ad object requests its first interstitial at its Start, on the frame after the scene
		// loads.
		Obj ("AdMob").AddComponent<AdMobScript> ();
		return manager;
	}

	static void HomeScreen (SoundManager sound)
	{
		var home = Obj ("Home").AddComponent<HomeScreenScript> ();
		var play = Tappable ("Play", 0, 2, home.PlayButton);
		var share = Tappable ("Share", -3, -1, home.ShareButton);
		var soundButton = WithSprite (Tappable ("Sound", -1, -1, home.SoundButton));
		var rateUs = Tappable ("RateUs", 1, -1, home.RateUs);
		Tappable ("Rate", 3, -1, home.RateButton);
		WithSprite (Tappable ("MoreGames", 0, -3, home.ButtonMoreGames)).AddComponent<MoreGameButton> ();
		// Rate and MoreGames are left out of Buttons, so only these four reach the script through
		// that array.
		home.Buttons = new[] { play.transform, share.transform, soundButton.transform, rateUs.transform };
		sound.soundObject = soundButton;
	}

	/// <summary>The card row: ten cards 8 apart, only the current one large and tappable.</summary>
	static void LevelScreen2 ()
	{
		var screen = Obj ("LevelScreen").AddComponent<LevelScreenScript1> ();
		screen.LevelParent = Obj ("LevelParent").transform;
		screen.Levels = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// The lambda captures this per-iteration copy; capturing i itself would leave every
			// card calling LevelSelect(11) after the loop ends.
			int number = i + 1;
			var card = Tappable ("Level" + number, 8 * i, 0, () => screen.LevelSelect (number), screen.LevelParent);
			card.AddComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
			// All ten card colliders start off, with the cards at x = 0, 8, …, 72; a card is
			// tappable only once its collider is enabled.
			card.GetComponent<Collider> ().enabled = false;
			screen.Levels [i] = card;
		}
		screen.NextButton1 = WithSprite (Tappable ("Next", 5, -4, screen.NextButton));
		screen.PrvButton1 = WithSprite (Tappable ("Prev", -5, -4, screen.PrvButton));
		Tappable ("Home", 0, -4, screen.HomeButton);
	}

	/// <summary>The pages: four, four and two level buttons, the first page shown.</summary>
	static void LevelScreen1 ()
	{
		var screen = Obj ("LevelScreen").AddComponent<LevelScreenScript> ();
		screen.Buntchs = new GameObject[3];
		for (int page = 0; page < 3; page++)
			screen.Buntchs [page] = Obj ("Page" + (page + 1), active: page == 0);
		for (int i = 0; i < 10; i++) {
			int number = i + 1;
			// Level i goes on page i / 4 at x = -3 + 2 * (i % 4), so Level5 reuses Level1's spot
			// (-3, 0). The two never clash because Page2 starts inactive and raycasts skip
			// inactive objects.
			Tappable ("Level" + number, -3 + 2 * (i % 4), 0, () => screen.LevelSelect (number), screen.Buntchs [i / 4].transform);
		}
		Tappable ("Next", 5, -4, screen.NextButton);
		Tappable ("Prev", -5, -4, screen.PrvButton);
		Tappable ("Home", 0, -4, screen.HomeButton);
	}

	/// <summary>A level: the hidden-object round of MainScript, then the case of ScriptN under Case.</summary>
	static void Level (int number)
	{
		var main = Obj ("Level").AddComponent<MainScript> ();
		main.ListOfObject = new List<GameObject> ();
		// ObjectToFind starts as five empty names.
		main.ObjectToFind = new List<string> { "", "", "", "", "" };
		main.panelBg = Obj ("panelBg", 0, 7).transform;
		main.panelObjects = new GameObject[10];
		main.panelObjectPos = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// The ten scene items form two rows at x = -6, -3, 0, 3, 6, with y = 1.5 for Item1–5
			// and -1.5 for Item6–10.
			var item = Obj ("Item" + (i + 1), -6 + 3 * (i % 5), i < 5 ? 1.5f : -1.5f);
			item.AddComponent<Collider> ();
			main.ListOfObject.Add (item);
			// These panel copies share the items' names but have no collider, so Program.Named,
			// which prefers a collider, picks the scene item.
			main.panelObjects [i] = Obj ("Item" + (i + 1), -4 + 2 * (i % 5), 2, main.panelBg);
			main.panelObjects [i].AddComponent<Renderer> ();
			main.panelObjectPos [i] = Obj ("Place" + (i + 1), -4 + 2 * (i % 5), 0, main.panelBg);
		}
		main.HintText = Obj ("HintText", -7, 3.5f).AddComponent<TextMesh> ();
		main.BlackBg = Obj ("BlackBg", active: false);
		main.BgPanel = Obj ("BgPanel", active: false);
		main.caseFailDialog = Obj ("CaseFail", active: false);
		Tappable ("Retry", -1.5f, -3, main.RetertButton, main.caseFailDialog.transform);
		Tappable ("Levels", 1.5f, -3, main.LevelButton, main.caseFailDialog.transform);
		Tappable ("Hint", -7, -4, main.ButtonHint);
		Tappable ("Share", 7, -4, main.ShareButton);
		var timer = Obj ("Timernew", 7, 3.5f);
		timer.AddComponent<TextMesh> ();
		// With its script disabled, the timer's ScalingScaleOut gets neither Start nor Update
		// until something enables it.
		timer.AddComponent<ScalingScaleOut> ().enabled = false;
		Obj ("ParticleComplite").AddComponent<ParticleSystem> ();
		Obj ("HintPArticle").AddComponent<ParticleSystem> ();
		main.script = Obj ("Case", active: false);
		// Type.GetType must find a class named ScriptN for this level, or AddComponent fails.
		Case (main, main.script.AddComponent (Type.GetType ("Script" + number)));
	}

	/// <summary>
	/// The case: two suspects to pick from and the two end panels; in the levels whose script has
	/// dragObject, also the five pieces of evidence and the blank they go on.
	/// </summary>
	static void Case (MainScript main, Component script)
	{
		var parent = script.transform;
		// The case objects are children of the inactive Case object, so none is tappable until
		// Case is turned on.
		Set (script, "MainButton", Tappable ("MainButton", -14, 0, Send (script, "MainButtonClick"), parent));
		var panel = Obj ("Panel", parent: parent, active: false);
		Set (script, "Panel", panel);
		for (int i = 0; i < 2; i++) {
			// The box index goes to ChouseRight as its argument, 0 for the left box at x = -14 and
			// 1 for the right box at x = 14.
			var box = Tappable ("Box" + (i + 1), i == 0 ? -14 : 14, 0, Send (script, "ChouseRight", i), panel.transform);
			box.GetComponent<Collider> ().enabled = false;
			Set (script, box.name, box);
		}
		var answer = Obj ("TextAnswer", 0, 3, parent);
		answer.AddComponent<TextMesh> ();
		Set (script, "TextAnswer", answer);
		Set (script, "jail", Obj ("jail", 2.5f, 10, parent, z: -5));
		Set (script, "tranChar1", Obj ("tranChar1", -2.5f, 10, parent));
		Set (script, "tranChar2", Obj ("tranChar2", 14, 0, parent));
		// Only scripts that declare a public Camera field get this object, since Set would fail on
		// a missing field.
		if (script.GetType ().GetField ("Camera") != null)
			Set (script, "Camera", Obj ("Camera", 0, 10, parent));
		// A script with its own RetertButton also handles Levels itself; otherwise both panels
		// call MainScript's handlers.
		bool own = script.GetType ().GetMethod ("RetertButton") != null;
		UnityAction retry = own ? Send (script, "RetertButton") : main.RetertButton;
		UnityAction levels = own ? Send (script, "LevelButton") : main.LevelButton;
		var failed = Obj ("CaseFailed", parent: parent, active: false);
		// The fail panel and the complete panel put Retry and Levels at the same spots; both start
		// inactive.
		Tappable ("Retry", -2, -3, retry, failed.transform);
		Tappable ("Levels", 0, -3, levels, failed.transform);
		Set (script, "caseFailParent", failed);
		var complete = Obj ("LevelComplete", parent: parent, active: false);
		Tappable ("Retry", -2, -3, retry, complete.transform);
		Tappable ("Levels", 0, -3, levels, complete.transform);
		Tappable ("Next", 2, -3, main.NextLevelButton, complete.transform);
		if (script is Script1)
			Tappable ("RateUs", 4, -3, Send (script, "RateUs"), complete.transform);
		Set (script, "LevelCompliteUi", complete);
		// Only scripts that declare dragObject get the evidence, its blank and the drop slots.
		if (script.GetType ().GetField ("dragObject") == null)
			return;
		Set (script, "blankObject", Obj ("Blank", 0, 2.5f, parent, false, -4.5f));
		var pieces = Enumerable.Range (1, 5).Select (i => Obj ("pepar_" + i, 0, -8, parent)).ToArray ();
		// All five pieces are stacked at (0, -8) with their colliders off, so none can be hit
		// until enabled.
		foreach (var piece in pieces)
			piece.AddComponent<Collider> ().enabled = false;
		Set (script, "dragObject", pieces);
		// The slots sit at x = -6, -3, 0, 3, 6 (that is, -9 + 3 * i for i = 1..5).
		Set (script, "posObjects", Enumerable.Range (1, 5).Select (i => Obj ("posObject" + i, -9 + 3 * i, -2.5f, parent)).ToArray ());
		Set (script, "SetObject", Enumerable.Range (1, 5).Select (i => Obj ("SetObject" + i, -9 + 3 * i, 4, parent, false)).ToArray ());
	}
}

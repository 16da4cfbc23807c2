/*
 * Drives numbered levels through the player from finding the ten items to picking a suspect and
 * what follows. Open, Suspects and Win are meant to be chained in that order, each one's waits
 * assuming the previous one has finished. The tests then check transforms, active flags, printed
 * sounds, scene loads and rate-us prompts at set moments after each tap.
 */
using UnityEngine;
using Xunit;

public class CaseTests : PlayerTest
{
	/// <summary>Loads the level and finds its ten items; the case is open once MainButton has slid in.</summary>
	string Open (int level)
	{
		// Concatenating with an empty string turns the number into the scene name, so level 3
		// loads scene "3".
		Load ("" + level);
		// The first wait of 1.2 seconds comes before any tap, and a further second passes after
		// the first five finds before the second five are tapped; RoundTests checks the same split
		// into two rounds.
		Run ("wait 1.2", "tap Item1", "tap Item2", "tap Item3", "tap Item4", "tap Item5", "wait 1");
		return Run ("tap Item6", "tap Item7", "tap Item8", "tap Item9", "tap Item10", "wait 1.5");
	}

	/// <summary>
	/// The waits add up to when the boxes become tappable: 0.5 + 0.2 = 0.7 seconds, and level 2
	/// also spends 0.7 + 2.3 seconds moving the camera first, giving 3.7.
	/// </summary>
	string Suspects (int level) => Run ("tap MainButton", level == 2 ? "wait 3.7" : "wait 0.7");

	string Win (int level)
	{
		// Box1 is the right suspect in every level these tests use; 2.6 seconds is the 0.8 + 1.8
		// that the evidence test waits after the pick.
		var won = Suspects (level) + Run ("tap Box1", "wait 2.6");
		// The pattern binds to level alone, so this loop drags all five pieces only in levels 1
		// and 5, the levels that show a Blank.
		for (int i = 1; i <= 5 && level is 1 or 5; i++)
			won += Run ("drag pepar_" + i + " Blank", "wait 0.3");
		// Four seconds covers the stretch before the jail sound and LevelComplete in the evidence
		// test.
		return won + Run ("wait 4");
	}

	/// <summary>
	/// Each row gives the level, whether the rate-us prompt appears, which box animates away and
	/// that box's final transform.
	/// </summary>
	[Theory]
	[InlineData (2, true, "Box1", "position=(-14.00, 0.00, 0.00)")]
	[InlineData (3, false, "Box1", "position=(-14.00, 0.00, 0.00)")]
	[InlineData (4, true, "Box2", "scale=(0.00, 0.00, 0.00)")]
	[InlineData (6, true, "Box1", "scale=(0.00, 0.00, 0.00)")]
	[InlineData (7, false, "Box2", "scale=(0.00, 0.00, 0.00)")]
	[InlineData (8, true, "Box1", "scale=(0.00, 0.00, 0.00)")]
	[InlineData (9, true, "Box2", "scale=(0.00, 0.00, 0.00)")]
	[InlineData (10, true, "Box2", "scale=(0.00, 0.00, 0.00)")]
	public void TheRightSuspectGoesToJailAndTheLevelIsComplete (int level, bool ratesUs, string box, string boxEnd)
	{
		Open (level);
		// A name listed with "at" is tappable, so MainButton has slid to the origin by now.
		Assert.Contains ("MainButton at (0.00, 0.00, 0.00)", Run ("show"));
		Run ("tap MainButton");
		Assert.Contains ("active=False", Show ("MainButton"));
		Assert.Contains ("active=True", Show ("Panel"));
		if (level == 2) {
			Assert.Contains ("position=(0.00, 0.00, 0.00)", Run ("wait 0.7", "show Camera"));
			Assert.Contains ("scale=(0.00, 0.00, 0.00)", Run ("wait 2.3", "show Camera"));
		}
		// Neither box is listed 0.5 seconds after the tap, but both are 0.2 seconds later.
		Assert.DoesNotContain ("Box", Run ("wait 0.5", "show"));
		var boxes = Run ("wait 0.2", "show");
		Assert.Contains ("Box1 at (-2.50, 0.00, 0.00)", boxes);
		Assert.Contains ("Box2 at (2.50, 0.00, 0.00)", boxes);
		var won = Run ("tap Box1", "wait 1.8");
		Assert.Contains ("Right", won);
		Assert.Contains (boxEnd, Show (box));
		// Level 10 shows LevelComplete about 1.9 seconds after the pick and then loads
		// LevelScreen1 instead of moving the jail.
		if (level == 10) {
			won += Run ("wait 0.1", "show LevelComplete");
			Assert.Contains ("LevelComplete active=True", won);
		}
		won += Run ("wait 2.1");
		Assert.Contains ("sound: Sfx plays jailSound", won);
		Assert.Equal (ratesUs, won.Contains ("rate us: Rate Us"));
		if (level == 10) {
			Assert.Contains ("scene: LevelScreen1", won);
			return;
		}
		Assert.Contains ("position=(2.50, 0.00, -5.00)", Show ("jail"));
		// The XOR passes only when exactly one of the two characters stands at its given spot.
		Assert.True (Show ("tranChar1").Contains ("position=(-2.50, 0.00") ^ Show ("tranChar2").Contains ("position=(-3.75, 0.00"));
		Assert.Contains ("active=True", Show ("LevelComplete"));
	}

	[Fact]
	public void TheWrongSuspectFailsTheCaseAndNeitherBoxTakesAnotherPick ()
	{
		Open (3);
		Suspects (3);
		// The second tap must play nothing, so only one printed line is a sound.
		var picked = Run ("tap Box2", "tap Box1");
		Assert.Single (picked.Split ('\n'), l => l.StartsWith ("sound:"));
		Assert.Contains ("text=\"Wrong\"", Run ("wait 1", "show TextAnswer"));
		Assert.DoesNotContain ("1.00) text", Show ("TextAnswer"));
		Run ("wait 1.3");
		Assert.Contains ("position=(-14.00, 0.00, 0.00)", Show ("Box1"));
		Assert.Contains ("position=(14.00, 0.00, 0.00)", Show ("Box2"));
		// CaseFailed is shown and full size 1 + 1.3 + 0.6 = 2.9 seconds after the wrong pick.
		Assert.Contains ("active=True position=(0.00, 0.00, 0.00) scale=(1.00, 1.00, 1.00)", Run ("wait 0.6", "show CaseFailed"));
		Assert.DoesNotContain ("Right", Printed);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (5)]
	public void TheEvidenceGoesOnTheBlankPieceByPieceThenTheLevelIsComplete (int level)
	{
		Open (level);
		Suspects (level);
		Assert.Contains ("Right", Run ("tap Box1", "wait 0.8"));
		Assert.Contains ("text=\"Right\"", Show ("TextAnswer"));
		Run ("wait 1.8");
		Assert.Contains ("active=True", Show ("Blank"));
		Assert.Contains ("active=False", Show ("Box2"));
		Assert.Contains ("pepar_5 at (6.00, -2.50, 0.00)", Run ("show"));
		Run ("drag pepar_1 Hint", "wait 0.3");
		Assert.Contains ("position=(-6.00, -2.50, 0.00)", Show ("pepar_1"));
		for (int i = 1; i <= 5; i++) {
			Assert.DoesNotContain ("LevelComplete", Run ("drag pepar_" + i + " Blank", "wait 0.3"));
			Assert.Contains ("active=False", Show ("pepar_" + i));
			Assert.Contains ("active=True", Show ("SetObject" + i));
		}
		Assert.Contains ("sound: Sfx plays jailSound", Run ("wait 4"));
		Assert.Contains ("active=True", Show ("LevelComplete"));
		if (level == 1)
			Assert.Contains ("rate us: Rate Us", Run ("tap RateUs"));
	}

	[Theory]
	[InlineData (3, "4", "3", "LevelScreen2")]
	[InlineData (1, "2", "1", "LevelScreen1")]
	[InlineData (5, "6", "5", "LevelScreen1")]
	public void TheEndPanelsLeadOnRetryOrBackToTheLevels (int level, string next, string retry, string levels)
	{
		// Every button gets a fresh Open, so each loop pass starts from a newly loaded level.
		foreach (var (button, scene) in new[] { ("Next", next), ("Retry", retry), ("Levels", levels) }) {
			Open (level);
			Win (level);
			// The trailing newline keeps scene "1" from matching a longer name such as "10".
			Assert.Contains ("scene: " + scene + "\n", Run ("tap " + button, "wait 0.52"));
		}
		foreach (var (button, scene) in new[] { ("Retry", retry), ("Levels", levels) }) {
			Open (level);
			// Box2 is the wrong pick here, and 3 seconds covers the 2.9 seconds before CaseFailed
			// appears.
			Run ("tap MainButton", "wait 0.7", "tap Box2", "wait 3");
			Assert.Contains ("scene: " + scene + "\n", Run ("tap " + button, "wait 0.52"));
		}
	}

	[Fact]
	public void OnceTheCaseIsOpenTheClockNoLongerFailsIt ()
	{
		Open (3);
		// Without the case open, the count fails the level at about 146 seconds, as RoundTests
		// shows.
		Assert.Contains ("active=False", Run ("wait 146", "show CaseFail"));
	}

	[Fact]
	public void WithSoundOffNeitherClicksNorEffectsPlay ()
	{
		// The setting changes after the player starts but before the level loads.
		PlayerPrefs.SetInt ("issound", 0);
		var played = Open (4) + Win (4);
		Assert.Contains ("Level Complited", played);
		Assert.DoesNotContain ("sound:", Printed);
	}
}

/*
 * Checks the splash timing and then the home menu: each button's click sound and output, the sound
 * toggle with its stored "issound" value, the two-step Escape quit and the button animations. Each
 * HomeScreenTests test starts on the home menu because its constructor waits 2.1 seconds, past the
 * two-second splash.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : PlayerTest
{
	[Fact]
	public void TheSplashShowsForTwoSecondsThenTheHomeMenuAndTheScreenNeverSleeps ()
	{
		Assert.StartsWith ("scene: Splash", Printed);
		Assert.Equal (-1, Screen.sleepTimeout);
		Assert.DoesNotContain ("scene", Run ("wait 1.98"));
		// Together with the line above, the home scene loads between 1.98 and 2.04 seconds after
		// start.
		Assert.Contains ("scene: HomeScreen", Run ("wait 0.06"));
	}
}

public class HomeScreenTests : PlayerTest
{
	const string Store = "https://play.google.com/store/apps/details?id=";

	public HomeScreenTests () => Run ("wait 2.1");

	[Fact]
	public void PlayClicksThenOpensTheCardRowHalfASecondLater ()
	{
		Assert.Contains ("sound: Button plays buttonClick3", Run ("tap Play"));
		// The card row loads between 0.44 and 0.52 seconds after the tap.
		Assert.DoesNotContain ("scene", Run ("wait 0.44"));
		var loaded = Run ("wait 0.08");
		Assert.Contains ("scene: LevelScreen2", loaded);
		Assert.Contains ("sound: Bg plays music", loaded);
	}

	[Fact]
	public void ShareSendsTheCaptionAndMessageWithTheStoreLink ()
	{
		var shared = Run ("tap Share");
		// The caption and the store link must sit on one printed line, with a literal backslash-n
		// ahead of the link.
		HasLine (shared, "share: Share it With Your Frinds | Let's Solve  The ", "\\n" + Store);
		Assert.Contains ("sound: Button plays buttonClick2", shared);
	}

	[Fact]
	public void SoundFlipsTheMusicTheIconAndTheStoredSetting ()
	{
		// The first tap clicks while sound is still on; the second tap turns it back on but plays
		// nothing, so the click depends on the setting before the toggle.
		Assert.Contains ("sound: Button plays buttonClick2", Run ("tap Sound"));
		Assert.Contains ("sprite=SoundOff", Show ("Sound"));
		Assert.True (SoundManager.instanse.Bg.mute);
		Assert.Equal (0, PlayerPrefs.GetInt ("issound"));
		Assert.DoesNotContain ("sound:", Run ("tap Sound"));
		Assert.Contains ("sprite=SoundOn", Show ("Sound"));
		Assert.False (SoundManager.instanse.Bg.mute);
		Assert.Equal (1, PlayerPrefs.GetInt ("issound"));
	}

	[Fact]
	public void WithSoundOffTapsPlayNothingAndTheNextSceneStartsSilent ()
	{
		Run ("tap Sound");
		var played = Run ("tap Share", "tap RateUs", "tap Play", "wait 0.6");
		Assert.Contains ("scene: LevelScreen2", played);
		Assert.DoesNotContain ("sound:", played);
		Assert.True (SoundManager.instanse.Bg.mute);
		Assert.False (SoundManager.instanse.isSound);
	}

	[Fact]
	public void RateUsRateAndMoreGamesOpenTheirPages ()
	{
		HasLine (Run ("tap RateUs"), "rate us: Rate Us | If you enjoy", "Thanks for your support! | market://details?id=");
		Assert.Contains ("open url: " + Store, Run ("tap Rate"));
		Assert.Contains ("open url: https://play.google.com/store/apps/developer?id=", Run ("tap MoreGames"));
	}

	[Fact]
	public void EscapeQuitsOnlyTheSecondTime ()
	{
		Assert.DoesNotContain ("quit", Run ("key Escape", "wait 1"));
		// Program.Run returns false for the command that quits.
		Assert.False (Program.Run ("key Escape"));
		Assert.Contains ("quit", Printed.Split ('\n').Last (l => l.Length > 0));
	}

	[Fact]
	public void OneButtonAtATimePulsesAndMoreGamesCyclesItsColours ()
	{
		// MoreGames starts green, is yellow at 1.04 seconds and cyan at 2.04 seconds.
		Assert.Contains ("color=(0.00, 1.00, 0.00, 1.00)", Show ("MoreGames"));
		Run ("wait 0.54");
		var buttons = new[] { "Play", "Share", "Sound", "RateUs" };
		// At 0.54 seconds exactly one of the four buttons is off its normal scale, and half a
		// second later none is.
		Assert.Single (buttons, b => !Show (b).Contains ("scale=(1.00, 1.00, 1.00)"));
		Assert.Contains ("color=(1.00, 1.00, 0.00, 1.00)", Run ("wait 0.5", "show MoreGames"));
		Assert.All (buttons, b => Assert.Contains ("scale=(1.00, 1.00, 1.00)", Show (b)));
		Assert.Contains ("color=(0.00, 1.00, 1.00, 1.00)", Run ("wait 1", "show MoreGames"));
	}
}

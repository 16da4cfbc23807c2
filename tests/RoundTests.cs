/*
 * Plays level 3 from its first frame, checking the countdown, item finds, the split into two
 * rounds of five, hints, the failure when time runs out, the Escape route and the ad timer. The
 * constructor loads the scene and runs one frame, so each test starts with the count at 121 and
 * two hints.
 */
using Xunit;

public class RoundTests : PlayerTest
{
	public RoundTests () => Load ("3");

	[Fact]
	public void TheCountStartsNear122AndFallsByOneEvery1Point2Seconds ()
	{
		Assert.Contains ("text=\"Time \\n \\n 121\"", Show ("Timernew"));
		Assert.Contains ("text=\"Time \\n \\n 120\"", Run ("wait 1.2", "show Timernew"));
	}

	[Fact]
	public void AFoundItemHidesWithParticlesAndASoundAndItsIconFades ()
	{
		var found = Run ("tap Item1");
		Assert.Contains ("sound: Button plays FindObject3", found);
		Assert.Contains ("particles: ParticleComplite at (-6.00, 1.50, -1.00)", found);
		Assert.DoesNotContain ("Item1 at", Run ("show"));
		Assert.Contains ("color=(1.00, 1.00, 1.00, 0.50)", Show ("Item1"));
	}

	[Fact]
	public void FiveFindsBringTheSecondRoundAndTenTheCase ()
	{
		Run ("wait 1.2");
		// Finishing the first round shows an ad within a second.
		Assert.Contains ("ad: interstitial", Run ("tap Item1", "tap Item2", "tap Item3", "tap Item4", "tap Item5", "wait 1"));
		Assert.Contains ("position=(-4.00, 6.30, 0.00)", Show ("Item1"));
		Run ("tap Item6", "tap Item7", "tap Item8", "tap Item9", "tap Item10");
		Assert.Contains ("position=(-4.00, 4.30, 0.00)", Show ("Item6"));
		Assert.Contains ("ad: interstitial", Run ("wait 1.1"));
		Assert.Contains ("active=True", Show ("BlackBg"));
		Assert.Contains ("active=True", Show ("Case"));
	}

	[Fact]
	public void AnItemOfTheOtherRoundChangesNothingAndEmptySpaceVibrates ()
	{
		// Item6 belongs to the second round, so tapping it now plays nothing and leaves it
		// tappable.
		Assert.DoesNotContain ("sound", Run ("tap Item6"));
		Assert.Contains ("Item6 at", Run ("show"));
		// A tap at coordinates with no item makes the device vibrate.
		Assert.Contains ("vibrate", Run ("tap 0 -4"));
	}

	[Fact]
	public void TwoHintsPointAtTheFirstItemNotFoundThenNoMore ()
	{
		Run ("tap Item1");
		// Item1 is already found, so the first hint goes to Item2.
		var hint = Run ("tap Hint");
		Assert.Contains ("sound: Button plays FindObject1", hint);
		Assert.Contains ("particles: HintPArticle at (-3.00, 1.50, -1.00)", hint);
		Assert.Contains ("text=\"Hint\\n \\n 1\"", Show ("HintText"));
		Assert.Contains ("text=\"Hint\\n \\n 0\"", Run ("tap Hint", "show HintText"));
		// A third hint prints a message but no particles and leaves the count at 0.
		var spent = Run ("tap Hint");
		Assert.Contains ("Please Check Hint IS Zero", spent);
		Assert.DoesNotContain ("particles", spent);
		Assert.Contains ("text=\"Hint\\n \\n 0\"", Show ("HintText"));
	}

	[Fact]
	public void AtFiveTheTimeTurnsRedAndPulsesAndAtZeroTheCaseFails ()
	{
		// 139.5 / 1.2 = 116.25, so 116 steps down from 121 leave 5.
		Run ("wait 139.5");
		Assert.Contains ("color=(1.00, 0.00, 0.00, 1.00) text=\"Time \\n \\n 5\"", Show ("Timernew"));
		// Scale no longer 1 means the red count is pulsing.
		Assert.DoesNotContain ("scale=(1.00, 1.00, 1.00)", Run ("wait 0.3", "show Timernew"));
		Assert.Contains ("active=False", Show ("CaseFail"));
		// The count reaches 0 at 121 × 1.2 = 145.2 seconds; at 146.3 the failure panels are up.
		Run ("wait 6.5");
		Assert.Contains ("active=True", Show ("BgPanel"));
		Assert.Contains ("active=True", Show ("CaseFail"));
		// After the failure, taps and Escape print nothing.
		Assert.Equal ("", Run ("tap Item1", "key Escape"));
		Assert.Contains ("Item1 at", Run ("show"));
	}

	[Fact]
	public void TheFailedCaseOffersRetryAndTheLevels ()
	{
		Run ("wait 146");
		var retry = Run ("tap Retry");
		Assert.Contains ("sound: Button plays buttonClick3", retry);
		// The trailing newline keeps "3" from matching a longer scene name.
		Assert.Contains ("scene: 3\n", Run ("wait 0.52"));
		Run ("wait 146");
		Assert.Contains ("scene: LevelScreen2", Run ("tap Levels", "wait 0.52"));
	}

	[Fact]
	public void EscapeLoadsTheCardRow () => Assert.Contains ("scene: LevelScreen2", Run ("key Escape", "wait 0.02"));

	[Fact]
	public void ShareSendsTheLevelsMessage ()
	{
		var shared = Run ("tap Share");
		HasLine (shared, "share: Share it With Your Frinds | Let's Solve The ", "\\nhttps://play.google.com/store/apps/details?id=");
		Assert.Contains ("sound: Button plays buttonClick2", shared);
	}

	[Fact]
	public void AnAdShowsEvery40Seconds ()
	{
		// Ads print by 40.1 and 80.1 seconds but not at 39.9 or 79.9.
		Assert.DoesNotContain ("ad:", Run ("wait 39.9"));
		Assert.Contains ("ad: interstitial", Run ("wait 0.2"));
		Assert.DoesNotContain ("ad:", Run ("wait 39.8"));
		Assert.Contains ("ad: interstitial", Run ("wait 0.2"));
	}
}

/*
 * Covers both level pickers: CardRowTests the card row in LevelScreen2, reached from home by Play,
 * and PageTests the paged LevelScreen1. Large and Small are the printed look of the centred card
 * and of the cards beside it. Each test starts with a new player run, so a card chosen in one test
 * does not carry into another.
 */
using Xunit;

public class CardRowTests : PlayerTest
{
	const string Large = "scale=(2.00, 2.00, 1.00) color=(1.00, 1.00, 1.00, 1.00)";
	const string Small = "scale=(1.00, 1.00, 1.00) color=(1.00, 1.00, 1.00, 0.50)";

	/// <summary>
	/// 2.1 seconds passes the splash, and 0.6 seconds passes the half-second load after Play.
	/// </summary>
	public CardRowTests () => Run ("wait 2.1", "tap Play", "wait 0.6");

	[Fact]
	public void TheRowOpensOnTheFirstCardWithPreviousGreyed ()
	{
		Assert.Contains ("Level1 active=True position=(0.00, 0.00, 0.00) " + Large, Show ("Level1"));
		Assert.Contains ("color=(1.00, 1.00, 1.00, 0.50)", Show ("Prev"));
		var tappable = Run ("show");
		Assert.Contains ("Level1 at", tappable);
		Assert.DoesNotContain ("Prev", tappable);
		// Empty output means the greyed Prev and the off-centre Level2 both ignore taps.
		Assert.Equal ("", Run ("tap Prev", "tap Level2"));
	}

	[Fact]
	public void NextSlidesTheRowAndTheNewCardIsTappableAfterTheSlide ()
	{
		Run ("tap Next", "wait 0.3");
		// One Next shifts the row by 8 units, one card's spacing.
		Assert.Contains ("LevelParent active=True position=(-8.00, 0.00, 0.00)", Show ("LevelParent"));
		Assert.Contains (Small, Show ("Level1"));
		Assert.Contains (Large, Show ("Level2"));
		// The new card is not tappable 0.3 seconds in, but is by 0.4 seconds.
		Assert.DoesNotContain ("Level2", Run ("show"));
		Assert.Contains ("Level2 at (0.00, 0.00, 0.00)", Run ("wait 0.1", "show"));
		Assert.Contains ("color=(1.00, 1.00, 1.00, 1.00)", Show ("Prev"));
		Run ("tap Prev", "wait 0.6");
		Assert.Contains ("position=(0.00, 0.00, 0.00) " + Large, Show ("Level1"));
		Assert.Contains (Small, Show ("Level2"));
		Assert.Contains ("color=(1.00, 1.00, 1.00, 0.50)", Show ("Prev"));
	}

	[Fact]
	public void NextIsGreyedOnTheLastCard ()
	{
		// Nine Nexts move from Level1 to Level10, the last card.
		for (int i = 0; i < 9; i++)
			Run ("tap Next", "wait 0.4");
		Assert.Contains ("color=(1.00, 1.00, 1.00, 0.50)", Show ("Next"));
		Assert.Equal ("", Run ("tap Next", "wait 0.4"));
		Assert.Contains ("Level10 active=True position=(0.00, 0.00, 0.00) " + Large, Show ("Level10"));
	}

	[Fact]
	public void ACardShowsAnAdClicksAndLoadsItsLevelAndTheRowReopensOnIt ()
	{
		Run ("tap Next", "wait 0.4");
		var chosen = Run ("tap Level2");
		// Carriage returns are removed so the check holds with either line ending; the ad prints
		// before the click.
		Assert.Contains ("ad: interstitial\nsound: Button plays buttonClick2", chosen.Replace ("\r", ""));
		Assert.DoesNotContain ("scene", chosen);
		Assert.Contains ("scene: 2", Run ("wait 0.52"));
		// Reloading the row reopens it on Level2, the card last chosen.
		Load ("LevelScreen2");
		Assert.Contains ("LevelParent active=True position=(-8.00, 0.00, 0.00)", Show ("LevelParent"));
		Assert.Contains (Large, Show ("Level2"));
	}

	[Fact]
	public void HomeShowsAnAdClicksAndLoadsTheHomeMenuOnce ()
	{
		// The second Home tap adds nothing: one click and one scene load.
		var home = Run ("tap Home", "tap Home", "wait 0.6");
		Assert.Contains ("ad: interstitial\nsound: Button plays buttonClick2", home.Replace ("\r", ""));
		Assert.Single (home.Split ('\n'), l => l.StartsWith ("sound: Button"));
		Assert.Single (home.Split ('\n'), l => l.StartsWith ("scene: HomeScreen"));
	}

	[Fact]
	public void EscapeLoadsTheHomeMenu () => Assert.Contains ("scene: HomeScreen", Run ("key Escape", "wait 0.02"));
}

public class PageTests : PlayerTest
{
	public PageTests () => Load ("LevelScreen1");

	[Fact]
	public void NextAndPreviousTurnThePagesAndStopAtTheEnds ()
	{
		Run ("tap Next");
		Assert.Contains ("active=False", Show ("Page1"));
		Assert.Contains ("active=True", Show ("Page2"));
		// The third Next, past the last page, leaves Page3 showing.
		Run ("tap Next", "tap Next");
		Assert.Contains ("active=True", Show ("Page3"));
		Assert.Contains ("active=False", Show ("Page2"));
		// Three Prevs from Page3 stop at Page1.
		Run ("tap Prev", "tap Prev", "tap Prev");
		Assert.Contains ("active=True", Show ("Page1"));
		Assert.Contains ("active=False", Show ("Page2"));
		Assert.Contains ("active=False", Show ("Page3"));
	}

	[Fact]
	public void ALevelButtonLoadsItsLevel ()
	{
		Run ("tap Next", "tap Next");
		Assert.Contains ("scene: 10", Run ("tap Level10", "wait 0.02"));
	}

	[Fact]
	public void HomeAndEscapeLoadTheHomeMenu ()
	{
		Assert.Contains ("scene: HomeScreen", Run ("tap Home", "wait 0.02"));
		Load ("LevelScreen1");
		Assert.Contains ("scene: HomeScreen", Run ("key Escape", "wait 0.02"));
	}
}

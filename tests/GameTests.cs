/*
 * Plays the game through the example host and checks engine state and printed output. The
 * constructor captures the console and loads level 5. Run feeds frames as host input lines, and
 * the helpers read the hero's velocity, the score and how often a text was printed. PlayerPrefs is
 * never reset, so tests that depend on saved values set them first or compare against a value read
 * at the start.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in the level, as the menu's Play leaves it
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// xUnit builds a new instance for each test, so each test gets its own output buffer.
		Console.SetOut(output);
		Program.Load("5");
	}

	static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Program.Frame(line);
	}

	static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
	static Vector2 Velocity => Find<Rigidbody2D>("hero").velocity;
	static int Score => Find<Score>("Score").score;
	/// <summary>
	/// Pieces minus one: output "a Theek b Theek" splits into three pieces, giving 2.
	/// </summary>
	int Count(string text) => output.ToString().Split(text).Length - 1;

	[Fact]
	public void MenuPlayLoadsTheLevel()
	{
		Program.Load("menu");
		// The load happens at the end of this same frame.
		Run("click 900 100");
		Assert.Equal("5", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("hero"));
	}

	[Fact]
	public void TouchCornersJumpAndMoveTheHero()
	{
		// Touch y counts from the bottom: 890 is not the jump corner
		Run("touch 60 890");
		Assert.Equal(new Vector2(0, 0), Velocity);
		Run("touch 60 190");
		Assert.Equal(new Vector2(0, 10), Velocity);
		Run("touch 1850 60");
		// Move keeps the jump's y of 10, and moveSpeed 5 sets x to 5 or -5.
		Assert.Equal(new Vector2(5, 10), Velocity);
		Run("touch 1700 60");
		Assert.Equal(new Vector2(-5, 10), Velocity);
	}

	[Fact]
	public void ButtonsMoveTheHero()
	{
		Run("click 100 800");
		Assert.Equal(new Vector2(0, 10), Velocity);
		Run("click 1800 950");
		Assert.Equal(new Vector2(5, 10), Velocity);
		Run("click 1600 950");
		Assert.Equal(new Vector2(-5, 10), Velocity);
	}

	[Fact]
	public void FallingPast184EndsTheGameOnce()
	{
		Run("touch 60 60", "hit bullet(Clone) enemy", "move hero -184", "");
		Assert.Equal(0, Count("Theek"));
		// More frames below -185 still print the end text only once.
		Run("move hero -185", "", "");
		Assert.Equal(1, Count("Theek"));
		Assert.Contains("Button textkeliye (1670, 0, 200, 200) Score:  100", output.ToString());
		Run("click 1000 700");
		Assert.Equal("5", Application.loadedLevelName);
		Assert.Equal(0, Score);
		Run("move hero -185", "click 800 700");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void GameCompleteShowsTheCompletionScreen()
	{
		Run("hit hero GameComplete");
		Assert.Contains("Button completeTexture", output.ToString());
		Run("click 1000 500");
		Assert.Equal("menu", Application.loadedLevelName);
		// Set during play, gameComplete shows the same screen
		Program.Load("5");
		Find<DistanceFromTo>("hero").gameComplete = true;
		Run("click 1000 500");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void FireCornerAndFireButtonShoot()
	{
		Run("touch 60 60", "click 100 1000");
		// One bullet comes from the corner touch and one from the button; each copy is named after
		// the prefab plus (Clone).
		var bullets = GameObject.scene.Where(g => g.name == "bullet(Clone)").ToList();
		Assert.Equal(2, bullets.Count);
		// Gun.speed 20 gives (20, 0).
		Assert.Equal(new Vector2(20, 0), bullets[0].GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void BulletKillsTheEnemyAndScores()
	{
		Run("touch 60 60", "hit bullet(Clone) enemy", "", "");
		Assert.Null(GameObject.Find("enemy"));
		Assert.Null(GameObject.Find("bullet(Clone)"));
		Assert.Contains("Score: 100", output.ToString());
		Assert.Equal(1, Count("PlayOneShot taunt"));
	}

	[Fact]
	public void BombKillsTheEnemy()
	{
		// The bomb copy keeps the prefab's KillEnemy, which scores 100 on the enemy.
		Run("key L", "hit bomb(Clone) enemy");
		Assert.Null(GameObject.Find("enemy"));
		Assert.Equal(100, Score);
	}

	[Fact]
	public void BulletScoresOnlyOnEnemies()
	{
		// GameComplete has no Enemy tag, so KillEnemy leaves both objects.
		Run("touch 60 60", "hit bullet(Clone) GameComplete");
		Assert.NotNull(GameObject.Find("bullet(Clone)"));
		Assert.Equal(0, Score);
	}

	[Fact]
	public void GameEndSavesTheScores()
	{
		PlayerPrefs.SetInt("High", 50);
		// Read first, as the count carries over from other tests.
		int times = PlayerPrefs.GetInt("Ad");
		Run("touch 60 60", "hit bullet(Clone) enemy", "move hero -185");
		Assert.Equal(100, PlayerPrefs.GetInt("MyScore"));
		Assert.Equal(100, PlayerPrefs.GetInt("High"));
		Assert.Equal(times + 1, PlayerPrefs.GetInt("Ad"));
		Run("click 1000 700", "move hero -185");
		Assert.Equal(0, PlayerPrefs.GetInt("MyScore"));
		Assert.Equal(100, PlayerPrefs.GetInt("High"));
		Assert.Equal(times + 2, PlayerPrefs.GetInt("Ad"));
	}

	[Fact]
	public void LevelStartRecordsTheSavedScores()
	{
		PlayerPrefs.SetInt("Ad", 3);
		PlayerPrefs.SetInt("High", 200);
		PlayerPrefs.SetInt("MyScore", 50);
		// Loaded again so that Start sees the values just set.
		Program.Load("5");
		Assert.Contains("StartGame timesPlayed=3 highScore=200 currentScore=50", output.ToString());
	}

	[Fact]
	public void UntickedStartSendsNoEvent()
	{
		var analytics = GameObject.Find("analytics");
		analytics.GetComponent<UnityAnalyticsIntegration>().start = false;
		// The one StartGame line comes from the constructor's load.
		analytics.SendMessage("Start");
		Assert.Equal(1, Count("StartGame"));
	}
}

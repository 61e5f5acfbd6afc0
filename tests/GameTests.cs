using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs, played through the stand-in player's scenes and commands, each test with its own
/// empty high-score file.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Roll sets the next shot's colour as a 1-based index into Colours and Next reads it back.
	/// ClearScore is the score at which the level moves to NextScene, and the sinking grid ends the
	/// level at seven Periods, e.g. 7 × 60 = 420 s for level 1.
	/// </summary>
	public record Level(int Scene, string[] Colours, Action<int> Roll, Func<float> Next, Func<int> Score, Action<int> SetScore, Func<int> Lives, Action Save, int StartScore, int StartLives, int ClearScore, int NextScene, int Period);

	static readonly Dictionary<int, Level> Levels = new Dictionary<int, Level>
	{
		[1] = new Level(1, new[] { "Red", "Blue" }, c => BubbleShootingController1.random = c, () => BubbleShootingController1.random,
			() => BubbleController1.score, s => BubbleController1.score = s, () => BubbleController1.lives, () => Player<BubbleController1>().saveScore(), 0, 5, 240, 2, 60),
		[2] = new Level(2, new[] { "Red", "Green", "Blue" }, c => BubbleShootingController.random = c, () => BubbleShootingController.random,
			() => BubbleController.score, s => BubbleController.score = s, () => BubbleController.lives, () => Player<BubbleController>().saveScore(), 240, 10, 720, 3, 50),
		[3] = new Level(3, new[] { "Red", "Green", "Blue", "Yellow" }, c => BubbleShootingController3.random = c, () => BubbleShootingController3.random,
			() => BubbleController3.score, s => BubbleController3.score = s, () => BubbleController3.lives, () => Player<BubbleController3>().saveScore(), 720, 10, 1520, 0, 40),
	};

	static readonly Dictionary<string, Color> Colours = new Dictionary<string, Color>
	{
		["Red"] = Color.red, ["Green"] = Color.green, ["Blue"] = Color.blue, ["Yellow"] = Color.yellow,
	};

	/// <summary>
	/// xUnit makes a new instance per test, so every test gets its own empty file, deleted again in
	/// Dispose.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	public GameTests()
	{
		// Engine.PrefsFile is static, which is why the tests must not run in parallel.
		Engine.PrefsFile = prefs;
	}

	public void Dispose() => File.Delete(prefs);

	static string Run(string command) => Program.Run(command);

	static int Scene => Application.loadedLevel;

	static T Player<T>() where T : Component => (T)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(T));

	static Color PlayerColour => GameObject.FindGameObjectWithTag("Player").renderer.material.color;

	static GameObject[] Grid(Level level) => level.Colours.SelectMany(GameObject.FindGameObjectsWithTag).ToArray();

	/// <summary>The lowest bubble in the launcher's column, still in the grid.</summary>
	static GameObject Target(Level level) => Grid(level).Where(b => b.transform.position.x == 0 && b.transform.position.z == 5).OrderBy(b => b.transform.position.y).First();

	/// <summary>
	/// The tests rely on 15 frames being enough for a shot from the launcher to hit the lowest
	/// bubble in its column.
	/// </summary>
	static void Fire(Level level, string colour)
	{
		level.Roll(Array.IndexOf(level.Colours, colour) + 1);
		Run("press space");
		Run("frames 15");
	}

	static bool Touching(GameObject a, GameObject b)
	{
		var d = a.transform.position - b.transform.position;
		// Comparing squared distances avoids a square root, e.g. d = (1, 1, 0) gives 2 ≤ 2.25, so
		// the two count as touching.
		return Vector3.Dot(d, d) <= 1.5f * 1.5f;
	}

	[Fact]
	public void Menu_takes_a_name_shows_the_table_and_plays_or_exits()
	{
		Program.Start(0);
		Run("frames 1");
		Assert.Contains("field: Your name", Engine.Drawn);
		// An empty prefs file still shows five table rows, each with an empty name and 0.
		Assert.Equal(5, Engine.Drawn.Count(d => d == "label: : 0"));
		Run("type " + new string('n', 60));
		Assert.Equal(new string('n', 50), MenuController.textbox);
		Run("press return");
		Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("field"));
		Run("click Play");
		Assert.Equal(1, Scene);

		Program.Start(0);
		Run("click Exit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Vertical_axis_turns_the_launcher_100_degrees_a_second()
	{
		Program.Start(1);
		var launcher = GameObject.FindGameObjectWithTag("Muzzle").transform;
		Run("hold up 50");
		// 50 frames giving 100° at 100° a second means 0.02 s a frame, and 25 frames back down
		// give 50°.
		Assert.Equal(100, Program.Angle(launcher), 2);
		Run("hold down 25");
		Assert.Equal(50, Program.Angle(launcher), 2);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void A_shot_drops_its_own_colour_and_costs_a_life_on_another(int scene)
	{
		var level = Levels[scene];
		Program.Start(scene);
		MenuController.textbox = "Ann";
		Run("frames 1");
		Assert.Equal(new[] { "label: Score: " + level.StartScore, "label: Lives: " + level.StartLives, "label: Level " + scene, "label: Ann" }, Engine.Drawn);

		var target = Target(level);
		Fire(level, level.Colours.First(c => c != target.tag));
		Assert.Equal(level.StartLives - 1, level.Lives());
		Assert.Equal(level.StartScore, level.Score());
		Assert.Equal(Colours[target.tag], target.renderer.material.color);

		// Taken before the shot. It includes the target itself at distance 0, and every bubble in
		// it scores 10.
		var dropped = Grid(level).Where(b => b.tag == target.tag && Touching(b, target)).ToList();
		Fire(level, target.tag);
		Assert.Equal(level.StartScore + 10 * dropped.Count, level.Score());
		Assert.Equal(dropped, Grid(level).Where(b => b.renderer.material.color.Equals(Color.gray)));
		Assert.All(dropped, b => Assert.True(b.transform.rigidbody.useGravity));
		Assert.Equal(Colours[level.Colours[(int)level.Next() - 1]], PlayerColour);

		level.Roll(Array.IndexOf(level.Colours, target.tag) + 1);
		Run("press space");
		// The second shot is moved onto the bubble that was already dropped, and hitting it adds
		// no score.
		GameObject.FindGameObjectWithTag("B" + target.tag).transform.position = target.transform.position;
		Run("frames 1");
		Assert.Equal(level.StartScore + 10 * dropped.Count, level.Score());

		Run("press escape");
		Assert.Equal(0, Scene);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void A_level_moves_on_at_its_clearing_score_and_ends_with_the_last_life(int scene)
	{
		var level = Levels[scene];
		Program.Start(scene);
		MenuController.textbox = "Ann";
		Run("frames 1");
		// The extra 30 makes the score saved at game over different from any start or clearing
		// score.
		level.SetScore(level.StartScore + 30);
		var target = Target(level);
		for (var shot = 0; shot < level.StartLives; shot++)
			Fire(level, level.Colours.First(c => c != target.tag));
		Assert.Equal(4, Scene);
		Assert.Equal(level.StartScore + 30, PlayerPrefs.GetInt("0score"));
		Assert.Equal("Ann", PlayerPrefs.GetString("0MyName"));

		Program.Start(scene);
		Run("frames 1");
		level.SetScore(level.ClearScore);
		Run("frames 1");
		Assert.Equal(level.NextScene, Scene);
		// Clearing levels 1 and 2 saves nothing, so the top score stays the one from the game
		// over. Only clearing level 3 saves ClearScore.
		Assert.Equal(scene == 3 ? level.ClearScore : level.StartScore + 30, PlayerPrefs.GetInt("0score"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void The_sinking_grid_blackens_the_bottom_row_and_ends_the_level(int scene)
	{
		var level = Levels[scene];
		Program.Start(scene);
		MenuController.textbox = "Ann";
		var blackened = false;
		// The 600 s cap stops the loop if the level never ends.
		while (Scene == scene && Time.time < 600)
		{
			Run("frames 10");
			blackened |= Grid(level).Any(b => b.renderer.material.color.Equals(Color.black));
		}
		Assert.True(blackened);
		Assert.Equal(0, Scene);
		Assert.InRange(Time.time, 7 * level.Period, 7 * level.Period + 1);
		Assert.Equal(level.StartScore, PlayerPrefs.GetInt("0score"));
		Assert.Equal("Ann", PlayerPrefs.GetString("0MyName"));
	}

	[Fact]
	public void Game_over_goes_to_the_menu_or_plays_again()
	{
		Program.Start(4);
		Run("click Main Menu");
		Assert.Equal(0, Scene);
		Program.Start(4);
		Run("click Play Again?");
		Assert.Equal(1, Scene);
	}

	[Fact]
	public void Each_level_keeps_five_high_scores_in_falling_order_for_the_menu()
	{
		foreach (var level in Levels.Values)
		{
			File.Delete(prefs);
			// A new path makes PlayerPrefs reload instead of keeping the previous level's values.
			Engine.PrefsFile = prefs + level.Scene;
			Program.Start(level.Scene);
			Run("frames 1");
			foreach (var (name, score) in new[] { ("ann", 500), ("bob", 900), ("cy", 700), ("dee", 700) })
			{
				MenuController.textbox = name;
				level.SetScore(score);
				level.Save();
			}
			Program.Start(0);
			Run("frames 1");
			// The tied scores keep the order in which they were saved, and the fifth row is still
			// empty.
			Assert.Equal(new[] { "label: bob: 900", "label: cy: 700", "label: dee: 700", "label: ann: 500", "label: : 0" }, Engine.Drawn.TakeLast(5));
			File.Delete(Engine.PrefsFile);
		}
	}

	[Fact]
	public void A_colour_that_is_gone_is_never_shot()
	{
		Program.Start(1);
		Run("frames 1");
		BubblesController1.blueObjects = 0;
		BubbleShootingController1.random = 2;
		Run("press space");
		Assert.Equal(Color.red, PlayerColour);
		Assert.Single(GameObject.FindGameObjectsWithTag("BRed"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("BBlue"));

		Program.Start(2);
		Run("frames 1");
		BubblesController.blueObjects = 0;
		BubbleShootingController.random = 3;
		Run("frames 20");
		Assert.NotEqual(3, BubbleShootingController.random);
		Assert.NotEqual(Color.blue, PlayerColour);

		Program.Start(3);
		Run("frames 1");
		BubblesController3.redObjects = 0;
		BubblesController3.greenObjects = 0;
		BubbleShootingController3.random = 1;
		Run("frames 20");
		Assert.Contains(BubbleShootingController3.random, new[] { 3f, 4f });
		Assert.Contains(PlayerColour, new[] { Color.blue, Color.yellow });
		BubbleShootingController3.random = 3;
		// Allows up to 20 shots for the pick to move off 3, which is blue and still present.
		for (var shot = 0; shot < 20 && BubbleShootingController3.random == 3; shot++)
			Run("press space");
		Assert.NotEqual(3, BubbleShootingController3.random);

		BubblesController3.greenObjects = 1;
		BubblesController3.yellowObjects = 0;
		BubbleShootingController3.random = 4;
		Run("frames 20");
		Assert.Contains(BubbleShootingController3.random, new[] { 2f, 3f });
		Assert.Contains(PlayerColour, new[] { Color.green, Color.blue });
	}

	[Fact]
	public void A_shot_that_leaves_the_view_is_removed_without_cost()
	{
		Program.Start(1);
		// 45 frames at 2° each turn the launcher 90°, so the shot flies out of view and never
		// meets the grid.
		Run("hold up 45");
		Run("press space");
		Assert.Single(GameObject.FindGameObjectsWithTag("BRed").Concat(GameObject.FindGameObjectsWithTag("BBlue")));
		Run("frames 40");
		Assert.Empty(GameObject.FindGameObjectsWithTag("BRed").Concat(GameObject.FindGameObjectsWithTag("BBlue")));
		Assert.Equal(5, BubbleController1.lives);
		Assert.Equal(0, BubbleController1.score);
	}
}

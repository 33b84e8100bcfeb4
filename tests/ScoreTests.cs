/*
 * Checks the timed parts of a deal and its rewards by running the engine forward with Play.Wait
 * and reading the head-up texts. Scores are set directly with alterScore, so bonus thresholds and
 * CM drops can be reached without playing. CM mode is switched with CMButton in the options panel.
 * The medal on Encrier follows the CM win count read from Options.xml at launch. The score drop
 * per second depends on both the elapsed time and that count.
 */
using UnityEngine;
using Xunit;

/// <summary>The clock and the head-up display, bonuses, CM mode and its score drop, medals, weather.</summary>
public class ScoreTests
{
	[Fact]
	public void TheClockAndTheHudTickEachSecond()
	{
		GameScript game = Play.NewPlayer();
		Play.Click("PileDraw");
		game.alterScore(40);
		Play.Wait(60f);
		// NewPlayer has already run 3 seconds of deal, so after 60 more the clock reads a little
		// past one minute; only the prefix is checked.
		Assert.StartsWith("Time: 01:0", Play.Text("timeText"));
		Assert.Equal("Score: 40", Play.Text("scoreText"));
		Assert.Equal("Moves: 1", Play.Text("movesText"));
		Assert.Equal("0", Play.Text("WonGames"));
	}

	[Fact]
	public void BonusTextsShowOnceADealWithTheirPoints()
	{
		GameScript game = Play.NewPlayer();
		// Passing 500 shows Good for under a second and adds no points.
		game.alterScore(501);
		Engine.Step(Program.FrameStep);
		Assert.True(Play.Shown("Good"));
		Play.Wait(1f);
		Assert.False(Play.Shown("Good"));
		Assert.Equal("Score: 501", Play.Text("scoreText"));

		// Reaching 1501 shows Great and Fantastic together, and their bonuses take 1501 to 8501.
		// The next 600 adds only itself, since each text comes once a deal.
		game.alterScore(1000);
		Engine.Step(Program.FrameStep);
		Assert.True(Play.Shown("Great"));
		Assert.True(Play.Shown("Fantastic"));
		Play.Wait(1f);
		Assert.Equal("Score: 8501", Play.Text("scoreText"));
		game.alterScore(600);
		Play.Wait(1f);
		Assert.Equal("Score: 9101", Play.Text("scoreText"));
	}

	[Fact]
	public void CmModeSwitchesWithANewDealItsLabelAndColour()
	{
		GameScript game = Play.NewPlayer();
		Play.Click("PileDraw");
		Play.Click("OptionsButton");
		Play.Click("CMButton");
		Assert.True(game.isCMode);
		// Switching to CM starts a new deal, so the earlier draw no longer counts as a move.
		Assert.Equal(0, game.moves);
		Assert.Equal("(CM)", Play.Text("CMLabel"));
		Assert.Equal("red", Play.Find("CMButton").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
		Play.Click("CMButton");
		Assert.Equal(string.Empty, Play.Text("CMLabel"));
		Assert.Equal("green", Play.Find("CMButton").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
	}

	/// <summary>The score drop a second in each time band, for no medal, silver and gold.</summary>
	[Theory]
	[InlineData(0, 1, 2, 5)]
	[InlineData(5, 1, 1, 3)]
	[InlineData(20, 1, 1, 1)]
	public void InCmModeTheScoreDropsEachSecondByTimeBandAndMedal(int cmWins, int first, int second, int after)
	{
		GameScript game = Play.NewPlayer();
		game.nbrwongamescm = cmWins;
		Play.Click("OptionsButton");
		Play.Click("CMButton");
		Play.Click("OptionsClose");
		// 20000 points keep the score well above zero over the roughly 310 seconds measured.
		game.alterScore(20000);
		int[] drops = new int[3];
		// Each band is sampled for 10 seconds, starting about 60, 180 and 300 seconds in, using
		// 0.1-second frames. Substring(7) skips "Score: ", and the difference divided by 10 gives
		// the drop per second; with no wins, for example, it is 1, 2, then 5.
		int[] bands = { 60, 180, 300 };
		float now = 0f;
		for (int i = 0; i < 3; i++)
		{
			Play.Wait(bands[i] - now, 0.1f);
			int before = int.Parse(Play.Text("scoreText").Substring(7));
			Play.Wait(10f, 0.1f);
			drops[i] = (before - int.Parse(Play.Text("scoreText").Substring(7))) / 10;
			// The next wait counts from the end of the last sample, for example 180 − 70 = 110
			// seconds.
			now = bands[i] + 10f;
		}
		Assert.Equal(new[] { first, second, after }, drops);
	}

	[Fact]
	public void CmWinsBringTheSilverThenTheGoldMedal()
	{
		Play.NewPlayer();
		System.IO.File.WriteAllText(Play.OptionsFile, "<Setup nbrwongamescm=\"5\" />");
		Play.Launch();
		// Five CM wins show the silver medal and twenty show the gold, matching the smaller drops
		// in the theory above.
		Assert.Equal("silver", Play.Find("Encrier").GetComponent<UnityEngine.UI.Image>().sprite.name);
		System.IO.File.WriteAllText(Play.OptionsFile, "<Setup nbrwongamescm=\"20\" />");
		Play.Launch();
		Assert.Equal("gold", Play.Find("Encrier").GetComponent<UnityEngine.UI.Image>().sprite.name);
	}

	[Fact]
	public void WeatherComesOnlyInCmModeWithEffectsOn()
	{
		Play.NewPlayer();
		Play.Click("OptionsButton");
		Play.Click("CMButton");
		Play.Wait(3f);
		for (int deal = 0; deal < 20; deal++)
		{
			// Space starts a new deal; twenty deals with effects off bring no weather.
			Play.Key(KeyCode.Space);
			Play.Wait(3f);
		}
		Assert.False(Play.Shown("Rain") || Play.Shown("Snow") || Play.Shown("Steam"));
		Assert.Equal("NO", Play.Find("Options").transform.Find("EffectsText").GetComponent<UnityEngine.UI.Text>().text);

		// With effects on, dealing stops as soon as any weather shows, and it must show within
		// twenty deals.
		Play.Click("Effects");
		Assert.Equal("YES", Play.Text("EffectsText"));
		for (int deal = 0; deal < 20 && !(Play.Shown("Rain") || Play.Shown("Snow") || Play.Shown("Steam")); deal++)
		{
			Play.Key(KeyCode.Space);
			Play.Wait(3f);
		}
		Assert.True(Play.Shown("Rain") || Play.Shown("Snow") || Play.Shown("Steam"));
	}
}

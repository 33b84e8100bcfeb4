/*
 * Drives the menus the way a player would, by clicking named objects through Play, and checks what
 * the screen shows and what outlives a restart. Options, statistics and the player's world row are
 * written out. The tests then call Play.Launch to start the program again in the same home folder
 * and read them back. The name test works against the WorldResult class through the Parse SDK.
 * Within a test, later checks depend on the clicks before them, so the order of steps matters.
 */
using System.IO;
using System.Threading.Tasks;
using Parse;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Options, the name and the world leaderboard, statistics, info pages, the logo and the start.</summary>
public class MenuTests
{
	[Fact]
	public void OptionsSetTheDeckDrawsAndEffectsAndAreKeptInOptionsXml()
	{
		GameScript game = Play.NewPlayer();
		// Opening the options hides Encrier until OptionsClose brings it back.
		Play.Click("OptionsButton");
		Assert.False(Play.Shown("Encrier"));
		Play.Click("DeckStyle1");
		Assert.False(Play.Find("DeckStyle2").GetComponent<Toggle>().isOn);
		// The waste holds 2 cards after the deal, so drawing three leaves 5.
		Play.Click("Draw3");
		Play.Click("Effects");
		Play.Click("OptionsClose");
		Assert.False(Play.Shown("Options"));
		Assert.True(Play.Shown("Encrier"));
		Play.Click("PileDraw");
		Assert.Equal(5, Play.Pile("PileWaste").count());
		Assert.Contains("PileWaste (2.21, 2.18): Deck1/", Play.Screen());

		// Quit writes the chosen options to Options.xml, and Launch rebuilds the scene from that
		// file, so the toggle and the deck-1 back are read from disk.
		Play.Click("Quit");
		Assert.Contains("yoman=\"1\" toggle1=\"true\" toggle2=\"false\" iscm=\"false\" rowcreated=\"false\" effects=\"true\"", File.ReadAllText(Play.OptionsFile));
		Assert.True(Play.Launch().toggle1.isOn);
		Assert.Contains("PileDraw (3.72, 2.18): Deck1/back", Play.Screen());
	}

	[Fact]
	public void AnEmptyAttributeInOptionsXmlKeepsTheDefault()
	{
		Play.NewPlayer();
		// Only nbrwongamescm has a value here; the empty attributes leave 0 wins, deck 2 and no
		// rank.
		File.WriteAllText(Play.OptionsFile, "<Setup nbrwongames=\"\" nbrwongamescm=\"3\" pseudoman=\"\" yoman=\"\" />");
		GameScript game = Play.Launch();
		Assert.Equal(0, game.nbrwongames);
		Assert.Equal(3, game.nbrwongamescm);
		Assert.Equal(2, game.deckSet);
		Assert.Equal(string.Empty, Play.Text("Rank"));
	}

	[Fact]
	public async Task ANameCreatesTheWorldRowShowsRankAndFlagAndANextStartsWinUpdatesTheRow()
	{
		Play.NewPlayer();
		// Two hundred other WorldResult rows give the rank a field to sit in; the ranges below
		// allow for further rows beyond these.
		for (int other = 1; other <= 200; other++)
		{
			ParseObject player = new ParseObject("WorldResult");
			player["numid"] = other;
			await player.SaveAsync();
		}
		Play.Click("NameButton");
		// Cancel only closes the dialog; the second opening is the one that sets the name.
		Play.Click("NameCancel");
		Assert.False(Play.Shown("NameDialog"));
		Play.Click("NameButton");
		Assert.True(Play.Shown("NameDialog"));
		Play.Find("NameInput").GetComponent<InputField>().text = "Ann";
		Play.Click("NameOK");
		Assert.False(Play.Shown("NameDialog"));
		// The wait lets frames run so the row is written and the rank, player count and flag are
		// shown before the query.
		Play.Wait(2.5f);
		ParseObject row = await ParseObject.GetQuery("WorldResult").WhereEqualTo("pseudo", "Ann").FirstAsync();
		Assert.Equal(0, row["score"]);
		Assert.InRange(int.Parse(Play.Text("Rank")), 130, 280);
		Assert.InRange(int.Parse(Play.Text("NbPlayers")), 201, 230);
		Assert.Equal("flag0", Play.Find("Flag").GetComponent<Image>().sprite.name);

		// The rows outlast the program: the next start's win reaches Ann's row.
		Play.Click("Quit");
		Play.Launch();
		Assert.InRange(int.Parse(Play.Text("NbPlayers")), 201, 230);
		// Play.Win drags the four kings, giving 4 moves and a score of 40. The count of 1 shows
		// that the win changes Ann's row rather than adding another.
		Play.Win();
		row = await ParseObject.GetQuery("WorldResult").WhereEqualTo("pseudo", "Ann").FirstAsync();
		Assert.Equal(40, row["score"]);
		Assert.Equal(4, row["moves"]);
		Assert.Equal(1, await ParseObject.GetQuery("WorldResult").WhereEqualTo("pseudo", "Ann").CountAsync());
		// Launch sends the error stream to Play.log, so a missing-row message would appear there.
		Assert.DoesNotContain("no WorldResult row", Play.log.ToString());
	}

	[Fact]
	public void TheCupOpensAndClosesTheStatisticsWithTheSavedFigures()
	{
		Play.NewPlayer();
		// The win is saved, and Launch reads the figures back before the cup shows them; the CM
		// figures stay 0 because CM mode was off.
		Play.Win();
		Play.Launch();
		Play.Click("Cup");
		Assert.Equal("Won games: 1\nBest moves: 4\nBest score: 40\nWon games (CM): 0\nBest moves (CM): 0\nBest score (CM): 0", Play.Text("StatText"));
		Play.Click("Cup");
		Assert.False(Play.Shown("Statistics"));
	}

	[Fact]
	public void InfoPagesGoToTheNextAndCloseWithAClick()
	{
		GameScript game = Play.NewPlayer();
		Play.Click("Info");
		Assert.True(Play.Shown("Info1"));
		// The test lets more than a second pass on the first page before clicking InfoNext.
		Play.Wait(1.1f);
		Play.Click("InfoNext");
		Assert.False(Play.Shown("Info1"));
		Assert.True(Play.Shown("Info2"));
		// When the page turns, the third AudioSource on the game object is playing.
		Assert.True(game.GetComponents<AudioSource>()[2].isPlaying);
		Play.Click("InfoClose2");
		Assert.False(Play.Shown("Info2"));
	}

	[Fact]
	public void TheLogoMovesUpWhenTheFourthTablePileHoldsMoreThanSevenCards()
	{
		Play.NewPlayer();
		// Names starting with '-' are laid face down, so this pile has seven cards with only the
		// top one up, and the logo stays at 0.
		Play.Lay("PileTable4", "-0_1", "-0_2", "-0_3", "-0_4", "-0_5", "-0_6", "0_7");
		Play.Wait(1f);
		Assert.Equal(0f, Play.Find("Canvas/LogoTitle").GetComponent<RectTransform>().anchoredPosition.y);
		Play.Lay("PileTable4", "-0_1", "-0_2", "-0_3", "-0_4", "-0_5", "-0_6", "-0_7", "-0_8", "0_9");
		Play.Wait(1f);
		// Nine cards on the fourth table pile lift the logo title by 120.
		Assert.Equal(120f, Play.Find("Canvas/LogoTitle").GetComponent<RectTransform>().anchoredPosition.y);
	}

	[Fact]
	public void TheStartReadsThePlayersCommandsAndPrintsTheScreen()
	{
		// No seconds are waited here, so the script's own "wait 3" has to finish the deal.
		Play.NewPlayer(seconds: 0f);
		StringWriter screen = new StringWriter();
		Program.Run(new StringReader("wait 3\nclick PileDraw\nclick Nothing\nkey P\nshow\n"), screen);
		Assert.Contains("nothing named Nothing is shown", screen.ToString());
		// "key P" brings up PauseTable, and the one draw leaves 21 cards in the deck; once the
		// input ends, the engine has stopped.
		Assert.Contains("shown: PauseTable", screen.ToString());
		Assert.Contains("PileDraw (3.72, 2.18): Deck2/back x21", screen.ToString());
		Assert.False(Engine.running);
	}
}

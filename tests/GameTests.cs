using System.IO;
using Parse;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Winning, the auto-complete, pausing, new deals, the ad, saving and quitting.</summary>
public class GameTests
{
	[Fact]
	public void AWinCountsPerModeSavesReportsAndCelebrates()
	{
		GameScript game = Play.NewPlayer();
		Play.Win();
		Assert.Equal(1, game.nbrwongames);
		Assert.Equal(4, game.movesSave);
		Assert.Equal(40, game.scoreSave);
		Assert.Contains("nbrwongames=\"1\" nbrwongamescm=\"0\" moves=\"4\" movescm=\"0\" score=\"40\"", File.ReadAllText(Play.OptionsFile));
		Assert.Equal(100, Social.reportedScores["solitaire_won_games"]);
		Assert.True(game.GetComponents<AudioSource>()[1].isPlaying);
		Assert.Equal("Won Games : 1", Play.Text("WonText"));
		Play.Wait(1.5f);
		Assert.True(Play.Shown("Firework(Clone)"));
		Assert.Contains("Interstitial ad", Play.log.ToString());

		Play.Key(KeyCode.Space);
		Assert.False(Play.Shown("WonPanel"));
		Play.Wait(3f);
		Assert.Equal(7, Play.Pile("PileTable7").count());

		Play.Click("OptionsButton");
		Play.Click("CMButton");
		Play.Click("OptionsClose");
		Play.Wait(3f);
		Play.Win();
		Assert.Equal(1, game.nbrwongamescm);
		Assert.Equal(4, game.movesSaveCM);
		Assert.Equal(200, Social.reportedScores["solitaire_won_games"]);
		Assert.Equal("Won Games : 1", Play.Text("WonText"));

		// Quitting from the won screen: the next launch deals anew and counts the win once.
		Play.Key(KeyCode.Escape);
		game = Play.Launch();
		Assert.Equal(1, game.nbrwongamescm);
		Assert.Equal(0, Play.Pile("PileDiamond").count());
		Assert.False(Play.Shown("WonPanel"));
	}

	[Fact]
	public void AutoCompleteIsOfferedOnceEveryTableCardIsUpAndYesFinishesTheGame()
	{
		GameScript game = Play.NewPlayer();
		// Turning up every face-down table card meets the condition for the offer; the wait of
		// just over a second gives the game frames to show it before AutoYes is clicked.
		for (int i = 1; i <= 7; i++)
			foreach (Card card in Play.Pile("PileTable" + i).getCardList())
				if (!card.isVisible())
					card.flip();
		Play.Wait(1.1f);
		Play.Click("AutoYes");
		Play.Wait(2f);
		foreach (string pile in Play.SuitPiles)
			Assert.Equal(13, Play.Pile(pile).count());
		Assert.Equal(1, game.nbrwongames);
		Assert.True(Play.Shown("WonPanel"));
	}

	[Fact]
	public void NoClosesTheAutoCompleteOfferForTheDeal()
	{
		Play.NewPlayer();
		Play.LayAllButTheKings();
		Play.Wait(1.1f);
		Play.Click("AutoNo");
		Play.Wait(2f);
		Assert.False(Play.Shown("AutoComplete"));
		Assert.Equal(12, Play.Pile("PileClub").count());
	}

	[Fact]
	public void PauseHoldsTheClockAndSpaceInPauseDealsAnew()
	{
		Play.NewPlayer();
		Play.Key(KeyCode.P);
		// PauseTable's z stands for the pause state here: -1 while paused, 10 when not.
		Assert.Equal(-1f, Play.Find("PauseTable").transform.position.z);
		string time = Play.Text("timeText");
		Play.Wait(3f);
		Assert.Equal(time, Play.Text("timeText"));
		Play.Key(KeyCode.P);
		Assert.Equal(10f, Play.Find("PauseTable").transform.position.z);
		Play.Wait(1.1f);
		Assert.NotEqual(time, Play.Text("timeText"));

		Play.Click("PileDraw");
		Play.Key(KeyCode.P);
		// Space while paused deals anew and ends the pause: three seconds on, the draw pile is
		// back to 22 and the clock reads 00:03 from zero.
		Play.Key(KeyCode.Space);
		Assert.Equal(10f, Play.Find("PauseTable").transform.position.z);
		Play.Wait(3f);
		Assert.Equal(22, Play.Pile("PileDraw").count());
		Assert.Equal("Time: 00:03", Play.Text("timeText"));
	}

	[Fact]
	public void RestartDealsAtOnceEarlyAsksAfterThirtySecondsAndWaitsForTheDeal()
	{
		GameScript game = Play.NewPlayer(seconds: 1f);
		Play.Click("Restart");
		Play.Wait(2f);
		Assert.Equal(22, Play.Pile("PileDraw").count());

		Play.Click("PileDraw");
		// Before thirty seconds of play Restart deals at once, even after a move, so moves is back
		// to 0 with no dialog.
		Play.Click("Restart");
		Assert.Equal(0, game.moves);
		Play.Wait(3f);
		Play.Click("PileDraw");
		// Thirty-one seconds passes the thirty-second mark, so this Restart asks first; No keeps
		// the move count, Yes resets it.
		Play.Wait(31f);
		Play.Click("Restart");
		Assert.True(Play.Shown("ResetDialog"));
		Play.Click("ResetNo");
		Assert.False(Play.Shown("ResetDialog"));
		Assert.Equal(1, game.moves);
		Play.Click("Restart");
		Play.Click("ResetYes");
		Assert.Equal(0, game.moves);
	}

	[Fact]
	public void AnAdShowsAfterEnoughPlay()
	{
		Play.NewPlayer();
		for (int game = 0; game < 2; game++)
		{
			Play.Wait(31f);
			Play.Click("Restart");
			Play.Click("ResetYes");
			Play.Wait(1.1f);
			Assert.Equal(game == 1, Play.log.ToString().Contains("Interstitial ad"));
		}
	}

	[Fact]
	public void EscapeSavesTheGameAndTheNextLaunchRestoresItWithItsUndoRecords()
	{
		GameScript game = Play.NewPlayer();
		Play.Click("PileDraw");
		Play.Lay("PileTable1", "-3_4", "2_12");
		Play.Lay("PileTable2", "-1_5", "0_11");
		Play.Drag("0_11", "2_12");
		string board = Board();
		Play.Key(KeyCode.Escape);
		Assert.False(Engine.running);

		game = Play.Launch();
		Assert.Equal(board, Board());
		// Two undo records come back; the one at index 1 is marked as having flipped a card, and
		// the first Undo turns card 1_5 face down again.
		Assert.Equal(2, game.idxshot);
		Assert.Equal(new[] { true }, game.hasfliped.GetRange(1, 1));
		Play.Click("Undo");
		Assert.False(Play.Card("1_5").isVisible());
		Play.Click("Undo");
		Assert.Equal(2, Play.Pile("PileWaste").count());
	}

	[Fact]
	public void GoingToTheBackgroundSavesTheGame()
	{
		Play.NewPlayer();
		Play.Click("PileDraw");
		string board = Board();
		// The relaunch follows without a quit, so what it restores must have been saved by
		// OnApplicationPause(true).
		Engine.Pause(true);
		Play.Launch();
		Assert.Equal(board, Board());
	}

	[Fact]
	public void TheQuitButtonSavesAndQuits()
	{
		GameScript game = Play.NewPlayer();
		Play.Click("PileDraw");
		// Deleting the options file first shows that Quit writes it again.
		File.Delete(Play.OptionsFile);
		Play.Click("Quit");
		Assert.False(Engine.running);
		Assert.True(File.Exists(Play.OptionsFile));
		Assert.Contains("NBMoves\ti\t1", File.ReadAllText(Path.Combine(Play.home, ".solitaire", "playerprefs.txt")));
	}

	/// <summary>Each pile with its cards and their faces, and the undo records.</summary>
	private static string Board()
	{
		string board = string.Empty;
		// Includes piles that are not active, in the order the scene made them; each card is its
		// name followed by + when face up or - when face down, as in PileTable1:2_12+ .
		foreach (GameObject obj in Engine.sceneObjects)
			if (obj.name.StartsWith("Pile"))
				foreach (Card card in Play.Pile(obj.name).getCardList())
					board += obj.name + ":" + card.gameobject.name + (card.isVisible() ? "+ " : "- ");
		// Then one line per undo record: card, source pile, target pile and the hasfliped flag,
		// read at the same index from the four parallel lists.
		for (int i = 0; i < Play.game.ListCard.Count; i++)
			board += "\n" + Play.game.ListCard[i].name + " " + Play.game.ListSourcePile[i].getPileName() + " "
				+ Play.game.ListHitPile[i].getPileName() + " " + Play.game.hasfliped[i];
		return board;
	}
}

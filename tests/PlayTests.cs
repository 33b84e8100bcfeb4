/*
 * Checks Klondike moves made through clicks and drags on a freshly dealt game. Cards are named
 * suit_rank, and the suit index follows Play.SuitPiles: 0 diamonds, 1 hearts, 2 spades, 3 clubs.
 * Play.Lay sets up each position before a drag. An accepted drop moves the card, counts a move and
 * fills the game's undo lists (ListCard, ListSourcePile, ListHitPile, hasfliped) while idxshot
 * rises to 1. A refused drop leaves the card, the move count and those lists as they were.
 */
using UnityEngine;
using Xunit;

/// <summary>Drawing, moving and undoing, and the Klondike rules they rest on.</summary>
public class PlayTests
{
	[Fact]
	public void ClickingTheDeckDrawsAndTheEmptyDeckTurnsTheWasteBack()
	{
		GameScript game = Play.NewPlayer();
		// By default the deck draws one card at a time: the deck's 22 become 21 and the waste's 2
		// become 3. The draw counts as a move, with the deck as its source pile.
		Play.Click("PileDraw");
		Assert.Equal(21, Play.Pile("PileDraw").count());
		Assert.Equal(3, Play.Pile("PileWaste").count());
		Assert.True(Play.Pile("PileWaste").lastCard().isVisible());
		Assert.Equal(1, game.moves);
		Assert.Equal(game.getPile(Play.Find("PileDraw")), game.ListSourcePile[0]);

		// Clicking the empty deck turns the whole waste back, all 24 cards face down.
		while (Play.Pile("PileDraw").count() > 0)
			Play.Click("PileDraw");
		Play.Click("PileDraw");
		Assert.Equal(0, Play.Pile("PileWaste").count());
		Assert.Equal(24, Play.Pile("PileDraw").getCardList().FindAll(card => !card.isVisible()).Count);
	}

	[Fact]
	public void WithRedrawOffTheEmptyDeckKeepsTheWaste()
	{
		Play.NewPlayer();
		Play.Click("OptionsButton");
		// Redraw turns that off, so the last click on the empty deck leaves all 24 cards (2 dealt
		// plus 22 drawn) on the waste.
		Play.Click("Redraw");
		Play.Click("OptionsClose");
		while (Play.Pile("PileDraw").count() > 0)
			Play.Click("PileDraw");
		Play.Click("PileDraw");
		Assert.Equal(24, Play.Pile("PileWaste").count());
	}

	[Fact]
	public void ALegalMoveTurnsUpTheUncoveredCardScoresAndRecordsTheUndo()
	{
		GameScript game = Play.NewPlayer();
		Play.Lay("PileTable1", "-3_4", "2_12");
		Play.Lay("PileTable2", "-1_5", "0_11");
		// 0_11, a red jack, goes onto the black queen 2_12, and uncovering 1_5 turns it face up.
		Play.Drag("0_11", "2_12");
		Assert.Equal(new[] { Play.Card("3_4"), Play.Card("2_12"), Play.Card("0_11") }, Play.Pile("PileTable1").getCardList());
		Assert.True(Play.Card("1_5").isVisible());
		Assert.Equal(1, game.moves);
		Assert.Equal(Play.Find("0_11"), game.ListCard[0]);
		Assert.Equal(Play.Pile("PileTable2"), game.ListSourcePile[0]);
		Assert.Equal(Play.Pile("PileTable1"), game.ListHitPile[0]);
		// hasfliped records that this move turned a card up; the undo test below shows that card
		// turned down again.
		Assert.True(game.hasfliped[0]);
		Assert.Equal(1, game.idxshot);
		Play.Wait(1f);
		// The move together with its turned-up card is worth 5 points.
		Assert.Equal("Score: 5", Play.Text("scoreText"));
		Assert.Equal("Moves: 1", Play.Text("movesText"));
	}

	[Fact]
	public void ARefusedDropGoesBackWhereItWas()
	{
		GameScript game = Play.NewPlayer();
		Play.Lay("PileTable1", "2_12");
		Play.Lay("PileTable2", "-1_5", "0_10");
		Vector3 before = Play.Find("0_10").transform.position;
		// 0_10 is two ranks below the queen, so the drop is refused: the card returns to its old
		// position and 1_5 stays face down.
		Play.Drag("0_10", "2_12");
		Assert.Equal(Play.Pile("PileTable2"), Play.Card("0_10").pile);
		Assert.Equal(before.ToString(), Play.Find("0_10").transform.position.ToString());
		Assert.False(Play.Card("1_5").isVisible());
		Assert.Equal(0, game.moves);
		Assert.Empty(game.ListCard);
	}

	[Fact]
	public void TablePilesTakeAKingWhenEmptyElseTheOtherColourOneRankLower()
	{
		Play.NewPlayer();
		Play.Lay("PileTable1");
		Play.Lay("PileTable2", "-3_2", "1_12", "2_11");
		Play.Lay("PileTable3", "3_13");
		Play.Lay("PileTable4", "2_12", "1_11");
		// An empty table pile refuses a queen but takes a king.
		Play.Drag("1_12", "PileTable1");
		Assert.Equal(Play.Pile("PileTable2"), Play.Card("1_12").pile);
		Play.Drag("3_13", "PileTable1");
		Assert.Equal(Play.Pile("PileTable1"), Play.Card("3_13").pile);

		// The black queen on the black king is refused for colour, the red jack for rank, and the
		// face-down 3_2 cannot be dragged at all.
		Play.Drag("2_12", "3_13");
		Assert.Equal(Play.Pile("PileTable4"), Play.Card("2_12").pile);
		Play.Drag("1_11", "3_13");
		Assert.Equal(Play.Pile("PileTable4"), Play.Card("1_11").pile);
		Play.Drag("3_2", "3_13");
		Assert.Equal(Play.Pile("PileTable2"), Play.Card("3_2").pile);

		// The red queen is accepted and carries 2_11, which lay on it, along with it.
		Play.Drag("1_12", "3_13");
		Assert.Equal(new[] { Play.Card("3_13"), Play.Card("1_12"), Play.Card("2_11") }, Play.Pile("PileTable1").getCardList());
	}

	[Fact]
	public void SuitPilesTakeTheirAceFirstThenTheSameSuitOneCardAtATime()
	{
		GameScript game = Play.NewPlayer();
		Play.Lay("PileWaste", "1_1");
		Play.Lay("PileTable1", "0_1", "3_2");
		Play.Lay("PileTable2", "3_2", "0_2");
		// The heart ace is refused by the diamond pile and taken by its own; these two accepted
		// drops are the 2 moves.
		Play.Drag("1_1", "PileDiamond");
		Assert.Equal(Play.Pile("PileWaste"), Play.Card("1_1").pile);
		Play.Drag("1_1", "PileHeart");
		Play.Drag("0_1", "PileDiamond");
		Assert.Equal(2, game.moves);

		// The club 2 is refused by the diamond pile because of its suit.
		Play.Drag("3_2", "0_1");
		Assert.Equal(Play.Pile("PileTable2"), Play.Card("3_2").pile);
		Play.Lay("PileTable3", "0_2", "2_1");
		// 0_2 lies under 2_1 here, so it is refused because it is not the top card, and 2_1 alone
		// fails as an ace of another suit.
		Play.Drag("0_2", "PileDiamond");
		Assert.Equal(Play.Pile("PileTable3"), Play.Card("0_2").pile);
		Play.Drag("2_1", "PileDiamond");
		Assert.Equal(Play.Pile("PileTable3"), Play.Card("2_1").pile);
		// Laid on its own, 0_2 goes onto the diamond ace.
		Play.Lay("PileTable3", "0_2");
		Play.Drag("0_2", "0_1");
		Assert.Equal(Play.Pile("PileDiamond"), Play.Card("0_2").pile);

		Play.Wait(1f);
		// Three cards reached suit piles at 10 points each, making 30.
		Assert.Equal("Score: 30", Play.Text("scoreText"));
		Play.Lay("PileTable4", "3_3");
		// Moving 0_2 down to the table and back again leaves the score at 30.
		Play.Drag("0_2", "3_3");
		Play.Drag("0_2", "PileDiamond");
		Assert.Equal(Play.Pile("PileDiamond"), Play.Card("0_2").pile);
		Play.Wait(1f);
		Assert.Equal("Score: 30", Play.Text("scoreText"));
	}

	[Fact]
	public void DropsOnTheWasteAndTheDeckGoBack()
	{
		GameScript game = Play.NewPlayer();
		Play.Lay("PileTable1", "2_12");
		Play.Drag("2_12", "PileWaste");
		Play.Drag("2_12", "PileDraw");
		Assert.Equal(Play.Pile("PileTable1"), Play.Card("2_12").pile);
		Assert.Equal(0, game.moves);
	}

	[Fact]
	public void UndoTakesBackTheLastMoveAndTurnsTheUncoveredCardDown()
	{
		GameScript game = Play.NewPlayer();
		Play.Lay("PileTable1", "-3_4", "2_12");
		Play.Lay("PileTable2", "-1_5", "0_11", "3_10");
		Play.Drag("0_11", "2_12");
		// Undo puts 0_11, with 3_10 on it, back on the second pile, turns 1_5 face down and
		// empties every undo list.
		Play.Click("Undo");
		Assert.Equal(new[] { Play.Card("1_5"), Play.Card("0_11"), Play.Card("3_10") }, Play.Pile("PileTable2").getCardList());
		Assert.False(Play.Card("1_5").isVisible());
		Assert.Empty(game.ListCard);
		Assert.Empty(game.ListSourcePile);
		Assert.Empty(game.ListHitPile);
		Assert.Empty(game.hasfliped);
		Assert.Equal(0, game.idxshot);
	}

	[Fact]
	public void UndoOfADrawPutsTheCardBackOnTheDeckFaceDown()
	{
		Play.NewPlayer();
		Card top = Play.Pile("PileDraw").lastCard();
		// Undoing a draw puts the card back on the deck face down and leaves the waste with its 2
		// dealt cards.
		Play.Click("PileDraw");
		Play.Click("Undo");
		Assert.Equal(top, Play.Pile("PileDraw").lastCard());
		Assert.False(top.isVisible());
		Assert.Equal(2, Play.Pile("PileWaste").count());
	}
}

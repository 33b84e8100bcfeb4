using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

/// <summary>
/// Moves cards by the pointer, on every card object and on the deck's object. A press picks up the
/// top card of the waste or of a suit pile, or a face-up table card with every card above it; a
/// press and release on the deck draws. The drop follows the Klondike rules, else the cards go back.
/// Each move counts one move and one undo entry.
/// </summary>
public class DragCard : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {

	public Card card;
	public GameScript gameScript;

	private List<Card> dragged = new List<Card>();
	private bool deckPressed = false;

	public Card getCard()
	{
		return card;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		dragged.Clear ();
		deckPressed = (card == null || card.pile is pileDeck);
		if (deckPressed)
			return;

		Pile pile = card.pile;
		if (pile is pileTable) {
			if (card.isVisible ())
				dragged.AddRange (cardAndAbove ());
		}
		else if ((pile is pileWaste || pile is pileSuit) && card == pile.lastCard ()) {
			dragged.Add (card);
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		for (int i = 0; i < dragged.Count; i++) {
			dragged [i].gameobject.transform.position = new Vector3 (eventData.position.x, eventData.position.y - i * pileTable.fan, -1f);
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		GameObject hit = eventData.pointerCurrentRaycast.gameObject;
		if (deckPressed) {
			deckPressed = false;
			if (hit == gameObject)
				clickDeck ();
			return;
		}
		if (dragged.Count == 0)
			return;

		Pile source = card.pile;
		Pile target = null;
		if (hit != null) {
			Card hitCard;
			gameScript.getTargetPile (hit, out target, out hitCard);
			// A card stands for the pile it lies on.
			if (hitCard != null)
				target = hitCard.pile;
		}
		if (target != null && target != source && accepts (target))
			move (source, target);

		dragged.Clear ();
		// A refused drop is laid out again where it was.
		gameScript.fireUpdate ();
	}

	private bool accepts(Pile target)
	{
		Card first = dragged [0];
		Card top = target.lastCard ();
		if (target is pileTable) {
			if (top == null)
				return first.hasRang == 13;
			return top.isVisible () && top.isRed () != first.isRed () && top.hasRang == first.hasRang + 1;
		}
		if (target is pileSuit && dragged.Count == 1) {
			if (top == null)
				return first.hasRang == 1 && first.hasSuit == ((pileSuit)target).suit;
			return top.hasSuit == first.hasSuit && top.hasRang + 1 == first.hasRang;
		}
		return false;
	}

	private void move(Pile source, Pile target)
	{
		foreach (Card moved in dragged)
			target.addCard (moved);

		// The table card that the move uncovers is turned up.
		bool fliped = false;
		if (source is pileTable && source.lastCard () != null && !source.lastCard ().isVisible ()) {
			source.lastCard ().flip ();
			gameScript.alterScore (5);
			fliped = true;
		}
		if (target is pileSuit && !card.hasScored ()) {
			card.hasScored (true);
			gameScript.alterScore (10);
		}
		gameScript.moves++;
		record (card, source, target, fliped);
	}

	private void clickDeck()
	{
		Pile deck = gameScript.getPile (GameObject.Find ("PileDraw"));
		Pile waste = gameScript.getPile (GameObject.Find ("PileWaste"));
		if (deck.count () > 0) {
			int drawn = Mathf.Min (gameScript.cardsToDraw, deck.count ());
			gameScript.drawCard (gameScript.cardsToDraw);
			for (int i = waste.count () - drawn; i < waste.count (); i++)
				record (waste.getCardList () [i], deck, waste, false);
			gameScript.moves++;
		}
		else if (gameScript.isRedrawAllowed ()) {
			gameScript.turnDeck ();
		}
	}

	private void record(Card moved, Pile source, Pile target, bool fliped)
	{
		gameScript.ListCard.Add (moved.gameobject);
		gameScript.ListSourcePile.Add (source);
		gameScript.ListHitPile.Add (target);
		gameScript.hasfliped.Add (fliped);
		gameScript.idxshot++;
		gameScript.fireUpdate ();
	}

	private List<Card> cardAndAbove()
	{
		List<Card> cards = card.pile.getCardList ();
		return cards.GetRange (cards.IndexOf (card), cards.Count - cards.IndexOf (card));
	}

	/// <summary>
	/// Takes back the last undo entry, which is this card's: it goes back onto the source pile with
	/// the cards above it, and the card that the move turned up is turned down again.
	/// </summary>
	public void undo()
	{
		int last = gameScript.ListCard.Count - 1;
		Pile source = gameScript.ListSourcePile [last];
		if (gameScript.hasfliped [last])
			source.lastCard ().flip ();

		foreach (Card moved in cardAndAbove ()) {
			source.addCard (moved);
			// A card drawn from the deck goes back face down.
			if (source is pileDeck && moved.isVisible ())
				moved.flip ();
		}

		gameScript.ListCard.RemoveAt (last);
		gameScript.ListSourcePile.RemoveAt (last);
		gameScript.ListHitPile.RemoveAt (last);
		gameScript.hasfliped.RemoveAt (last);
		gameScript.idxshot--;
		gameScript.fireUpdate ();
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A pile of cards with its own object, named as given, at the given position. The list runs from
/// the bottom card to the top card.
/// </summary>
public class Pile {

	public GameObject gameobject;

	protected List<Card> cardList = new List<Card>();
	// Vertical gap between two cards; 0 stacks them.
	protected float fanOffset = 0f;
	private string pileName;

	public Pile(Vector3 position, string name)
	{
		pileName = name;
		gameobject = new GameObject (name);
		gameobject.transform.position = position;
	}

	public List<Card> getCardList()
	{
		return cardList;
	}

	public int count()
	{
		return cardList.Count;
	}

	public Card firstCard()
	{
		return cardList.Count > 0 ? cardList [0] : null;
	}

	public Card lastCard()
	{
		return cardList.Count > 0 ? cardList [cardList.Count - 1] : null;
	}

	/// <summary>
	/// Takes the top card off and returns it; null when the pile is empty.
	/// </summary>
	public Card getCard()
	{
		Card card = lastCard ();
		if (card != null) {
			cardList.RemoveAt (cardList.Count - 1);
			card.pile = null;
		}
		return card;
	}

	/// <summary>
	/// Puts the card on top of this pile; it leaves the pile it was on.
	/// </summary>
	public void addCard(Card card)
	{
		if (card.pile != null)
			card.pile.cardList.Remove (card);
		card.pile = this;
		cardList.Add (card);
	}

	public void Clear()
	{
		cardList.Clear ();
	}

	public string getPileName()
	{
		return pileName;
	}

	/// <summary>
	/// Lays the card objects out on the pile, each nearer the camera than the one below it.
	/// </summary>
	public void drawDeck()
	{
		for (int i = 0; i < cardList.Count; i++) {
			cardList [i].gameobject.transform.position = gameobject.transform.position + new Vector3 (0f, -i * fanOffset, -0.01f * (i + 1));
		}
	}
}

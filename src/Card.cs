using UnityEngine;

/// <summary>
/// A playing card: suit 0 diamond, 1 heart, 2 spade, 3 club (0 and 1 are red), rank 1 (ace) to 13
/// (king). It makes its own object, named "suit_rank", which shows the front or the back of its
/// deck and carries the DragCard that moves it. A new card is face down.
/// </summary>
public class Card {

	public int hasSuit;
	public int hasRang;
	public GameObject gameobject;
	// The pile the card lies on.
	public Pile pile;

	private bool visible = false;
	private bool scored = false;
	private int deck = 1;

	public Card(int suit, int rank, GameScript gameScript)
	{
		hasSuit = suit;
		hasRang = rank;
		gameobject = new GameObject (suit + "_" + rank);
		gameobject.AddComponent<Renderer> ();
		DragCard dragCard = gameobject.AddComponent<DragCard> ();
		dragCard.card = this;
		dragCard.gameScript = gameScript;
		showTexture ();
	}

	public bool isVisible()
	{
		return visible;
	}

	public bool isRed()
	{
		return hasSuit < 2;
	}

	public void flip()
	{
		visible = !visible;
		showTexture ();
	}

	public bool hasScored()
	{
		return scored;
	}

	public void hasScored(bool isScored)
	{
		scored = isScored;
	}

	public void setDeck(int deckSet)
	{
		deck = deckSet;
		showTexture ();
	}

	private void showTexture()
	{
		string face = visible ? gameobject.name : "back";
		Texture2D texture = Resources.Load ("Textures/Deck" + deck + "/" + face) as Texture2D;
		gameobject.GetComponent<Renderer> ().material.SetTexture ("_MainTex", texture);
	}
}

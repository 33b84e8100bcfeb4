using UnityEngine;

/// <summary>
/// The deck, face down. Its object takes the click on the empty deck, which turns the waste back.
/// </summary>
public class pileDeck : Pile {

	public pileDeck(Vector3 position, string name) : base(position, name)
	{
		gameobject.AddComponent<DragCard> ().gameScript = GameScript.instance;
	}

	public void shuffle()
	{
		for (int i = cardList.Count - 1; i > 0; i--) {
			int j = Random.Range (0, i + 1);
			Card temp = cardList [i];
			cardList [i] = cardList [j];
			cardList [j] = temp;
		}
	}
}

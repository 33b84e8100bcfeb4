using UnityEngine;

/// <summary>
/// The waste: the cards drawn from the deck, face up.
/// </summary>
public class pileWaste : Pile {

	public pileWaste(Vector3 position, string name) : base(position, name)
	{
	}
}

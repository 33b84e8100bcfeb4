using UnityEngine;

/// <summary>
/// A table pile: its cards fan downward.
/// </summary>
public class pileTable : Pile {

	public const float fan = 0.3f;

	public pileTable(Vector3 position, string name) : base(position, name)
	{
		fanOffset = fan;
	}
}

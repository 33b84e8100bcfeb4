using UnityEngine;

/// <summary>
/// A suit pile: shows its frame and takes one suit, from the ace up.
/// </summary>
public class pileSuit : Pile {

	public int suit;

	public pileSuit(Vector3 position, string name, string frameName, int suit) : base(position, name)
	{
		this.suit = suit;
		gameobject.AddComponent<Renderer> ().material.SetTexture ("_MainTex", Resources.Load ("Textures/" + frameName) as Texture2D);
	}
}

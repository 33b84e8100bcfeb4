using UnityEngine;

/// <summary>
/// Shows the name dialog (GameScript.pseudotoenter) when showwin turns true and hides it when
/// showwin turns false. A dialog closed by its own buttons lowers showwin again.
/// </summary>
public class MyWindow : MonoBehaviour
{
	[HideInInspector]public bool showwin = false;
	private bool shown = false;
	private GameScript gameScript;

	void Start ()
	{
		gameScript = GetComponent<GameScript> ();
	}

	void Update ()
	{
		if (shown && !gameScript.pseudotoenter.activeSelf)
			showwin = shown = false;
		if (showwin != shown) {
			shown = showwin;
			gameScript.pseudotoenter.SetActive (showwin);
		}
	}
}

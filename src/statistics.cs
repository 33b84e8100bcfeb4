using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the Cup: opens or closes the statistics window, filled with the won games, best moves and
/// best score of the normal and the CM mode.
/// </summary>
public class statistics : MonoBehaviour
{
	public GameObject statwindow;
	public Text stattext;
	[HideInInspector]public bool statpressed = false;

	private GameScript gameScript;

	void Start ()
	{
		gameScript = GameObject.Find ("CardGame").GetComponent<GameScript> ();
	}

	public void statwinbis()
	{
		statpressed = !statpressed;
		statwindow.SetActive (statpressed);
		if (statpressed) {
			stattext.text = "Won games: " + gameScript.nbrwongames
				+ "\nBest moves: " + gameScript.movesSave
				+ "\nBest score: " + gameScript.scoreSave
				+ "\nWon games (CM): " + gameScript.nbrwongamescm
				+ "\nBest moves (CM): " + gameScript.movesSaveCM
				+ "\nBest score (CM): " + gameScript.scoreSaveCM;
		}
	}
}

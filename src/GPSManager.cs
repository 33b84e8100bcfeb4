using UnityEngine;

/// <summary>
/// On the object named GPS: reports the score to the Play leaderboard.
/// </summary>
public class GPSManager : MonoBehaviour
{
	private const string leaderboard = "solitaire_won_games";

	public void report_score(int score)
	{
		Social.ReportScore (score, leaderboard, (bool success) => {
			print ("report_score " + score + (success ? " sent" : " failed"));
		});
	}
}

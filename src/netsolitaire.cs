using UnityEngine;
using Parse;
using System.Threading.Tasks;

/// <summary>
/// The world leaderboard on Parse: a row a player in the given table, found by its numid.
/// </summary>
public class netsolitaire : MonoBehaviour
{
	private GameScript gameScript;

	void Start ()
	{
		gameScript = GetComponent<GameScript> ();
	}

	public void createrow(string table, int numid, string pseudo, int flag, int score, int moves, int time)
	{
		ParseObject row = new ParseObject (table);
		row ["numid"] = numid;
		row ["pseudo"] = pseudo;
		row ["flag"] = flag;
		row ["score"] = score;
		row ["moves"] = moves;
		row ["time"] = time;
		row.SaveAsync ();
	}

	public void updaterowscore(string table, int numid, int score)
	{
		updaterow (table, numid, "score", score);
	}

	public void updaterowmoves(string table, int numid, int moves)
	{
		updaterow (table, numid, "moves", moves);
	}

	/// <summary>
	/// Sets GameScript.total to the number of rows.
	/// </summary>
	public void getTotalGD()
	{
		ParseObject.GetQuery ("WorldResult").CountAsync ().ContinueWith (t => {
			gameScript.total = t.Result;
		}, TaskContinuationOptions.ExecuteSynchronously);
	}

	private void updaterow(string table, int numid, string key, int value)
	{
		ParseObject.GetQuery (table).WhereEqualTo ("numid", numid).FirstAsync ().ContinueWith (t => {
			if (t.Result == null) {
				print ("no " + table + " row for numid " + numid);
				return;
			}
			t.Result [key] = value;
			t.Result.SaveAsync ();
		}, TaskContinuationOptions.ExecuteSynchronously);
	}
}

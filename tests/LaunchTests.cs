/*
 * Checks the game's first start and how its layout fits the screen. Each test starts a new player
 * through Play.NewPlayer, which makes a fresh home folder, resets the engine at the given size and
 * runs frames for the given seconds. The tests then read the objects, piles and files those frames
 * left behind. The first test checks the game once while the deal is still moving and once after
 * it ends. The second rebuilds the scene at four screen sizes in turn.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaunchTests
{
	[Fact]
	public void TheFirstLaunchDealsWithAnimationAndWritesTheDefaults()
	{
		// One second in, the deal is still running: the Restart button is grey and the seventh
		// table pile holds fewer than its seven cards.
		Play.NewPlayer(seconds: 1f);
		Assert.Equal(Color.grey.ToString(), Play.Find("Restart").GetComponent<Image>().color.ToString());
		Assert.True(Play.Pile("PileTable7").count() < 7);

		// Two more seconds finish the deal, leaving table pile n with n cards, n−1 of them face
		// down and the top one face up.
		Play.Wait(2f);
		for (int i = 0; i < 7; i++)
		{
			Pile pile = Play.Pile("PileTable" + (i + 1));
			Assert.Equal(i + 1, pile.count());
			Assert.Equal(i, pile.getCardList().FindAll(card => !card.isVisible()).Count);
			Assert.True(pile.lastCard().isVisible());
		}
		// The 28 table cards, 2 face-up waste cards and 22 deck cards make up all 52.
		Assert.Equal(2, Play.Pile("PileWaste").getCardList().FindAll(card => card.isVisible()).Count);
		Assert.Equal(22, Play.Pile("PileDraw").count());
		Assert.Equal(Color.white.ToString(), Play.Find("Restart").GetComponent<Image>().color.ToString());
		Assert.Contains("PileDraw (3.72, 2.18): Deck2/back x22", Play.Screen());
		Assert.True(File.Exists(Play.OptionsFile));
		Assert.Contains("TPile6Card13IV\ts\tnull", File.ReadAllText(Path.Combine(Play.home, ".solitaire", "playerprefs.txt")));
	}

	[Fact]
	public void TheLayoutFollowsTheScreenRatio()
	{
		Play.NewPlayer(2160, 1080);
		Assert.Equal(new Vector3(-75, -40, 0).ToString(), Play.Find("B0").transform.position.ToString());
		Assert.Equal(new Vector2(15, 0).ToString(), Play.Find("B0").GetComponent<RectTransform>().sizeDelta.ToString());
		Assert.Equal(new Vector3(105, 120, 0).ToString(), Play.Find("B9").transform.position.ToString());
		Assert.Equal(new Vector2(16, 225).ToString(), Play.Find("Canvas/LineB1").GetComponent<RectTransform>().anchoredPosition.ToString());
		// At 2160×1080 the camera keeps a 1920-wide band: 1920/2160 = 0.8889 of the width, with
		// 120/2160 = 0.0556 left on each side.
		Assert.Equal(new Rect(0.0556f, 0, 0.8889f, 1).ToString(), Play.Find("Main Camera").GetComponent<Camera>().rect.ToString());

		Play.NewPlayer(1920, 1080);
		Assert.Equal(new Vector3(0, 30, 0).ToString(), Play.Find("B9").transform.position.ToString());
		Assert.Equal(new Vector3(0, 30, 0).ToString(), Play.Find("logomysoli").transform.position.ToString());
		Assert.Equal(new Vector3(0, 0, 0).ToString(), Play.Find("B0").transform.position.ToString());
		Assert.Equal(-5.077943f, Play.Find("PileTable1").transform.position.x);

		Play.NewPlayer(2048, 1536);
		// At 2048×1536 a 16:9 picture is 1152 high, which is 0.75 of 1536, with 0.125 left above
		// and below.
		Assert.Equal(new Rect(0, 0.125f, 1, 0.75f).ToString(), Play.Find("Main Camera").GetComponent<Camera>().rect.ToString());

		Play.NewPlayer(1024, 768);
		// At 1024×768 the camera covers the whole screen, and the first table pile sits nearer the
		// middle than at 1920×1080.
		Assert.Equal(-4.20943f, Play.Find("PileTable1").transform.position.x);
		Assert.Equal(new Vector3(0, 0, 0).ToString(), Play.Find("B9").transform.position.ToString());
		Assert.Equal(new Rect(0, 0, 1, 1).ToString(), Play.Find("Main Camera").GetComponent<Camera>().rect.ToString());
	}
}

using System.IO;
using UnityEngine;
using Xunit;

public class LaunchTests
{
	[Fact]
	public void TheFirstLaunchDealsWithAnimationAndWritesTheDefaults()
	{
		GameScript game = Play.NewPlayer();
		for (int i = 0; i < 7; i++)
		{
			Pile pile = Play.Pile("PileTable" + (i + 1));
			Assert.Equal(i + 1, pile.count());
			Assert.True(pile.lastCard().isVisible());
			Assert.Equal(i, pile.getCardList().FindAll(card => !card.isVisible()).Count);
		}
		Assert.Equal(2, Play.Pile("PileWaste").count());
		Assert.Equal(22, Play.Pile("PileDraw").count());
		Assert.True(File.Exists(Play.OptionsFile));
		Assert.Equal("RGBA(1, 1, 1, 1)", Play.Find("Restart").GetComponent<UnityEngine.UI.Image>().color.ToString());
		Assert.Contains("PileDraw (3.72, 2.18): Deck2/back x22", Play.Screen());
	}
}

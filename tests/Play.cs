using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// The tests share the engine's state, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the start joins it: the scene of example/, the stand-in engine's frames, and
/// the player's clicks, drags and keys.
/// </summary>
static class Play
{
	public static GameScript game;
	public static string home;
	public static StringWriter log;

	/// <summary>A first launch, in a fresh home folder (Options.xml and PlayerPrefs).</summary>
	public static GameScript NewPlayer(int width = 1920, int height = 1080, float seconds = 3f)
	{
		home = Path.Combine(Path.GetTempPath(), "solitaire-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(home, "Documents"));
		Environment.SetEnvironmentVariable("HOME", home);
		return Launch(width, height, seconds);
	}

	/// <summary>The program starts again in the same home folder and runs until the deal is done.</summary>
	public static GameScript Launch(int width = 1920, int height = 1080, float seconds = 3f)
	{
		log = new StringWriter();
		Console.SetError(log);
		Engine.Reset(width, height);
		UnityEngine.Random.InitState(1);
		game = Scene.Build();
		Wait(seconds);
		return game;
	}

	public static string OptionsFile { get { return Path.Combine(home, "Documents", "Options.xml"); } }

	public static void Wait(float seconds, float step = Program.FrameStep)
	{
		for (int i = 0; i < (int)Math.Round(seconds / step) && Engine.running; i++)
			Engine.Step(step);
	}

	public static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			throw new InvalidOperationException(name + " is not shown");
		return found;
	}

	public static void Click(string name)
	{
		Engine.Click(Find(name));
		Engine.Step(Program.FrameStep);
	}

	public static void Drag(string card, string target)
	{
		Engine.PointerDown(Find(card));
		Engine.DragTo(Find(target));
		Engine.PointerUp(Find(target));
		Engine.Step(Program.FrameStep);
	}

	public static void Key(KeyCode key)
	{
		Engine.PressKey(key);
		Engine.Step(Program.FrameStep);
		Engine.Step(Program.FrameStep);
	}

	public static string Text(string name)
	{
		GameObject obj = GameObject.Find(name);
		return obj.GetComponent<Text>() != null ? obj.GetComponent<Text>().text : obj.GetComponent<TextMesh>().text;
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static Pile Pile(string name)
	{
		return game.getPile(GameObject.Find(name));
	}

	public static Card Card(string name)
	{
		return Find(name).GetComponent<DragCard>().getCard();
	}

	/// <summary>
	/// Lays the named cards on the pile, bottom first, face up, or face down where the name starts
	/// with '-'; the cards leave the piles they were on, and those the pile held go to the deck.
	/// </summary>
	public static void Lay(string pile, params string[] cards)
	{
		foreach (Card card in Pile(pile).getCardList().ToArray())
		{
			Pile("PileDraw").addCard(card);
			if (card.isVisible())
				card.flip();
		}
		foreach (string name in cards)
		{
			Card card = Card(name.TrimStart('-'));
			Pile(pile).addCard(card);
			if (card.isVisible() == name.StartsWith("-"))
				card.flip();
		}
		game.fireUpdate();
		Engine.Step(Program.FrameStep);
	}

	/// <summary>Lays every card but the kings on its suit pile and the kings on the table, face up.</summary>
	public static void LayAllButTheKings()
	{
		for (int suit = 0; suit < 4; suit++)
		{
			string[] ranks = new string[12];
			for (int rank = 1; rank < 13; rank++)
				ranks[rank - 1] = suit + "_" + rank;
			Lay(SuitPiles[suit], ranks);
			Lay("PileTable" + (suit + 1), suit + "_13");
		}
	}

	/// <summary>Wins the deal: the kings go last, dragged onto their suit piles.</summary>
	public static void Win()
	{
		LayAllButTheKings();
		for (int suit = 0; suit < 4; suit++)
			Drag(suit + "_13", SuitPiles[suit]);
		// The won screen shows from the frame after the win.
		Engine.Step(Program.FrameStep);
	}

	public static readonly string[] SuitPiles = { "PileDiamond", "PileHeart", "PileSpade", "PileClub" };

	public static string Screen()
	{
		StringWriter screen = new StringWriter();
		Program.Show(screen);
		return screen.ToString();
	}
}

// The scene that the engine would load, built in code on the stand-in engine: every object that the
// scripts find by name, path or tag, every public field they use, and a button for each handler
// that the game offers a player, wired as a scene wires it. The art is blank.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the scene as static helpers around one shared list of panels; Program reads that list and
/// many of these objects by name, so a rename here must be matched in Program.
/// </summary>
public static class Scene
{
	/// <summary>Dialogs, panels and effects that show or hide as the game goes.</summary>
	public static readonly List<GameObject> panels = new List<GameObject>();

	/// <summary>
	/// Creates every object, wires fields and listeners, and returns the GameScript. Main calls it
	/// once, after Engine.Reset and before the first frame.
	/// </summary>
	public static GameScript Build()
	{
		// The list is static and outlives a build, so without this a second build would list the
		// first build's panels too.
		panels.Clear();
		GameObject cardGame = new GameObject("CardGame");
		GameScript game = cardGame.AddComponent<GameScript>();
		cardGame.AddComponent<InitAutoSave>();
		cardGame.AddComponent<wonwinScript>();
		cardGame.AddComponent<MyWindow>();
		cardGame.AddComponent<flagsettings>().flagcountry = new[] { Art("flag0"), Art("flag1"), Art("flag2") };
		cardGame.AddComponent<netsolitaire>();
		// Audio 0 plays on the deal, 1 on a win, 2 on menu clicks.
		for (int i = 0; i < 3; i++)
			cardGame.AddComponent<AudioSource>();

		// Layout
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<autoscale>();
		GameObject canvas = Ui("Canvas", null);
		// These are children of Canvas because Show finds them by the path Canvas/LineB1 to
		// Canvas/LineB4.
		for (int i = 1; i <= 4; i++)
			Ui("LineB" + i, canvas);
		Ui("LogoTitle", canvas).AddComponent<logomove>();
		GameObject blocks = new GameObject("Blocks");
		BlockOffset offsets = blocks.AddComponent<BlockOffset>();
		// Fills the public fields B0 to B9 by name through reflection; if a field were missing,
		// GetField would return null and SetValue would throw.
		for (int i = 0; i <= 9; i++)
			typeof(BlockOffset).GetField("B" + i).SetValue(offsets, Ui("B" + i, blocks));
		offsets.logomysoli = Ui("logomysoli", blocks);

		// Head-up display
		game.timeDisplay = new GameObject("timeText").AddComponent<TextMesh>().transform;
		game.scoreDisplay = new GameObject("scoreText").AddComponent<TextMesh>().transform;
		new GameObject("movesText").AddComponent<TextMesh>();
		// Tagged cup so that the won-games count can be found by tag.
		Label("WonGames", null, "0").gameObject.tag = "cup";
		game.cmModeText = Label("CMLabel", null, string.Empty);
		Label("Rank", null, string.Empty);
		Label("NbPlayers", null, string.Empty);
		new GameObject("GPS").AddComponent<GPSManager>();
		game.GoodText = Bonus("Good", "Good!");
		game.GreatText = Bonus("Great", "Great! +2000");
		game.FanText = Bonus("Fantastic", "Fantastic! +5000");
		game.Rain = Panel("Rain", null);
		game.Snow = Panel("Snow", null);
		game.Vsteam = Panel("Steam", null);
		game.SteamS = Panel("SteamS", null);
		game.SteamS1 = Panel("SteamS1", null);
		game.SteamS2 = Panel("SteamS2", null);
		game.SteamS3 = Panel("SteamS3", null);
		game.pauseTable = new GameObject("PauseTable");
		// Show counts PauseTable as shown only while its z is below 0, so z 10 starts it hidden.
		game.pauseTable.transform.position = new Vector3(0f, 0f, 10f);

		// Buttons of the main screen
		game.restartman = AddButton("Restart", null, game.GameAvReset).gameObject;
		AddButton("Undo", null, game.undo);
		AddButton("OptionsButton", null, game.showOptions);
		AddButton("Info", null, game.affinfo);
		game.pseudobj = AddButton("NameButton", null, game.showpseudo).gameObject;
		// No action is given, so AddButton adds no listener and a click on these buttons does
		// nothing.
		game.medalman = AddButton("Encrier", null, null).gameObject;
		AddButton("Flag", null, null);
		AddButton("Quit", null, game.SalutGame);
		Button cup = AddButton("Cup", null, null);
		statistics stats = cup.gameObject.AddComponent<statistics>();
		// The listener is added here, after the statistics component exists, because it calls that
		// component's method.
		cup.onClick.AddListener(stats.statwinbis);
		stats.statwindow = Panel("Statistics", null);
		stats.stattext = Label("StatText", stats.statwindow, string.Empty);
		game.spriteRouge = Art("red");
		game.spriteVert = Art("green");
		game.medalsilver = Art("silver");
		game.medalgold = Art("gold");

		// Options dialog
		GameObject options = game.optionsDialog = Panel("Options", null);
		game.toggle1 = AddToggle("DeckStyle1", options, false);
		game.toggle2 = AddToggle("DeckStyle2", options, true);
		// Each toggle sets the other to its opposite and picks a deck: turning DeckStyle1 on turns
		// DeckStyle2 off and calls setCardDeck(1). The listeners are added after AddToggle has set
		// the starting values.
		game.toggle1.onValueChanged.AddListener(on => { game.toggle2.isOn = !on; game.setCardDeck(on ? 1 : 2); });
		game.toggle2.onValueChanged.AddListener(on => { game.toggle1.isOn = !on; game.setCardDeck(on ? 2 : 1); });
		AddButton("Draw1", options, () => game.setCardsToDraw(1));
		AddButton("Draw3", options, () => game.setCardsToDraw(3));
		AddButton("Redraw", options, game.allowRedraw);
		game.EffectB = AddButton("Effects", options, game.alloweffect);
		game.texteffect = Label("EffectsText", options, string.Empty);
		game.cmMode = AddButton("CMButton", options, game.cmActive).gameObject;
		AddButton("OptionsClose", options, game.showOptions);

		// Dialogs
		GameObject reset = game.isresetwin = Panel("ResetDialog", null);
		Label("ResetText", reset, "Start a new game?");
		AddButton("ResetYes", reset, game.resetyes);
		AddButton("ResetNo", reset, game.resetno);
		GameObject auto = game.isAutocomp = Panel("AutoComplete", null);
		Label("AutoText", auto, "Finish the game?");
		AddButton("AutoYes", auto, game.autocompyes);
		AddButton("AutoNo", auto, game.autocompno);
		game.wongame = Panel("WonPanel", null);
		game.wonText = Label("WonText", game.wongame, string.Empty);
		GameObject name = game.pseudotoenter = Panel("NameDialog", null);
		// The name dialog's buttons call into this component. The NameInput field is what the type
		// command fills, through its InputField.
		enterpseudo dialog = name.AddComponent<enterpseudo>();
		dialog.myinputfield = Ui("NameInput", name).AddComponent<InputField>();
		AddButton("NameOK", name, dialog.pseudook);
		AddButton("NameCancel", name, dialog.pseudocancel);
		GameObject info1 = game.infman = Panel("Info1", null);
		GameObject info2 = Panel("Info2", null);
		// Both info pages share one infoman; its fields give it the first page and the page that
		// InfoNext leads to.
		infoman pages = info1.AddComponent<infoman>();
		pages.infman = info1;
		pages.nextinfman = info2;
		Label("Info1Text", info1, "Build the four suit piles from ace to king. On the table, lay a card on one of the other colour and one rank higher; only a king goes on an empty pile.");
		AddButton("InfoNext", info1, pages.nextman);
		AddButton("InfoClose1", info1, pages.quitinfo);
		Label("Info2Text", info2, "CM mode: the score drops every second. Five CM wins bring the silver medal, twenty the gold.");
		AddButton("InfoClose2", info2, pages.quitinfo);

		// The firework prefab that a win spawns
		GameObject firework = new GameObject("Firework");
		firework.AddComponent<Renderer>();
		GameObject explosion = new GameObject("Explosion");
		explosion.AddComponent<Renderer>();
		explosion.transform.parent = firework.transform;
		// Registered as a resource rather than as a shown panel; its Explosion child comes along
		// with it.
		Engine.AddResource("Prefabs/Firework", firework);
		return game;
	}

	private static Sprite Art(string name)
	{
		// Only the name is set; ButtonText prints a button's sprite by this name.
		return new Sprite { name = name };
	}

	private static GameObject Ui(string name, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		// Every UI object gets a RectTransform, which Show reads for the logo, the blocks and the
		// frame lines.
		obj.AddComponent<RectTransform>();
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	private static GameObject Panel(string name, GameObject parent)
	{
		GameObject panel = Ui(name, parent);
		// Panels start hidden and are listed, so Show names one only while it is active in the
		// hierarchy.
		panel.SetActive(false);
		panels.Add(panel);
		return panel;
	}

	private static Text Label(string name, GameObject parent, string text)
	{
		// Show prints the text of every active Text, with line breaks turned into " | ".
		Text label = Ui(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	private static GameObject Bonus(string name, string text)
	{
		GameObject bonus = Label(name, null, text).gameObject;
		// A visible label carrying the good component; GameScript keeps the object in its Good,
		// Great or Fan field.
		bonus.AddComponent<good>();
		return bonus;
	}

	private static Button AddButton(string name, GameObject parent, UnityAction action)
	{
		GameObject obj = Ui(name, parent);
		// The Image must be there because Show's ButtonText reads the sprite and colour of every
		// active button.
		obj.AddComponent<Image>();
		Button button = obj.AddComponent<Button>();
		// A null action leaves the button with no listener instead of adding a null one.
		if (action != null)
			button.onClick.AddListener(action);
		return button;
	}

	private static Toggle AddToggle(string name, GameObject parent, bool isOn)
	{
		Toggle toggle = Ui(name, parent).AddComponent<Toggle>();
		// Sets the starting state before any listener is added.
		toggle.isOn = isOn;
		return toggle;
	}
}

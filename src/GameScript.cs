/*
 * Runs a seven-column solitaire table as one Unity component: it builds the deck, waste, seven
 * table piles and four suit piles, deals 52 cards into them, and redraws them whenever a move sets
 * a shared dirty flag. Update drives a state machine over GameState: in play it ticks the clock,
 * decays the score in CM mode, applies bonuses and weather effects, and detects a win; after a win
 * it launches fireworks, reports results online and waits for a new deal. The board, the undo
 * history lists, score, moves and time are written to PlayerPrefs on Escape, quit and
 * backgrounding. On the next Start, initGame either rebuilds that saved board or deals a fresh one
 * with an animated coroutine. Long-lived statistics and options go to an XML file. Interstitial
 * ads and an online ranking are driven by coroutines started from Update and the reset paths.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Parse;
using System.IO;
using System.Xml;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Start stores the live component in the static instance field, so other scripts reach this board
/// through GameScript.instance once Start has run.
/// </summary>
public class GameScript : MonoBehaviour {

	/// <summary>
	/// The current state selects the branch Update runs each frame. Each branch handles its own
	/// keys and its own reset request.
	/// </summary>
	public enum GameState{
		playing,
		pausing,
		gameover,
		gamewon
	}

	//Pub
	private InterstitialAd Interstitial;
	
	/// <summary>
	/// Start creates every pile. The names passed in must match the scene objects that getPile
	/// maps, and the save code reads the digit after "PileTable" at index 9 of the name.
	/// </summary>
	private pileDeck deckPile = null;
	/// <summary>
	/// Start points this at the same object as deckPile.
	/// </summary>
	private pileDeck deckPileSave = null;
	private pileWaste wastePile = null;
	/// <summary>
	/// Index 0 holds PileTable1 and index 6 holds PileTable7. The saved pile code is the table
	/// number, so restore subtracts 1 from it.
	/// </summary>
	private pileTable[] tablePile = new pileTable[7];
	/// <summary>
	/// Index 0 is diamonds, 1 hearts, 2 spades and 3 clubs. The autocomplete coroutines rely on
	/// this order when they look up cards named "suit_rank".
	/// </summary>
	private pileSuit[] suitPile = new pileSuit[4];
	/// <summary>
	/// Holds all 52 Card objects, created once by generateCards. resetGame puts every one of them
	/// back into the deck, and chooseCard searches them when a saved game is restored.
	/// </summary>
	private List<Card> cardList = new List<Card>();
	
	[HideInInspector]
	public bool isCMode;
	/// <summary>
	/// Dirty flag for pile drawing. Moves only set it, and the playing branch of Update redraws
	/// every pile once and clears it, so no redraw happens while paused or won.
	/// </summary>
	private bool isUpdateNeccessary = false;
	private bool isGameWon = false;
	private bool oneTime = false;
	private bool steamMan = false;

	public Transform timeDisplay;
	public Transform scoreDisplay;
	/// <summary>
	/// Start fetches this from the "movesText" object. It is refreshed only on the one-second tick.
	/// </summary>
	private TextMesh movesDisplay;
	
	/// <summary>
	/// Win counter text on the object tagged "cup". It shows CM wins or normal wins depending on
	/// the current mode.
	/// </summary>
	private Text nbrofWG;

	/// <summary>
	/// Set at the end of Start's setup, after the ad request.
	/// </summary>
	public static GameScript instance;

	/// <summary>
	/// Running score for the current deal. Update clamps it to zero every frame, so a negative
	/// value lasts at most one frame.
	/// </summary>
	private int score = 0;
	[HideInInspector]
	public int scoreSave = 0;
	[HideInInspector]
	public int scoreSaveCM = 0;
	[HideInInspector]
	public int ScoreSaveCM = 0;
	/// <summary>
	/// Elapsed seconds of the current deal. It grows by one per timer tick and is saved with the
	/// board.
	/// </summary>
	private int actualTime = 0;
	/// <summary>
	/// Accumulates frame time. Each time it passes timerInterval, one second is subtracted and the
	/// remainder is kept, so ticks do not drift.
	/// </summary>
	private float timer = 0.0f;
	private float timerInterval = 1f;

	[HideInInspector]
	public int envId = 0;
	/// <summary>
	/// Start sets this from toggle1 (1 when on, 2 otherwise) after LoadSetup has restored the
	/// toggle. It is saved under the "yoman" attribute.
	/// </summary>
	[HideInInspector]public int deckSet = 2;
	/// <summary>
	/// Number of cards drawCard moves from deck to waste per call. It is also used for the first
	/// draw after a deal.
	/// </summary>
	[HideInInspector]public int cardsToDraw = 1;
	/// <summary>
	/// Flipped by allowRedraw and reported by isRedrawAllowed.
	/// </summary>
	private bool redrawAllowed = true;
	[HideInInspector]public bool pasconfig = true;
	
	/// <summary>
	/// Reset to playing by Start and by resetGame.
	/// </summary>
	public GameState gameState = GameState.playing;
	
	private wonwinScript wonWin;

	//Textures
	public Texture2D gamePaused;
	public Texture2D gameWon;

	//Pause Table
	public GameObject pauseTable;

	//Options Dialog
	public GameObject optionsDialog;
	public GameObject Star;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Clock;
	public GameObject cmMode;
	public Text cmModeText;
	public Sprite spriteRouge;
	public Sprite spriteVert;

	private bool iseffect = false;
	public bool showOpt = false;

	//variables permettant de gerer le jeu en fonction du temps ou a la demande
	[HideInInspector]
	public bool resetok = false;
	
	[HideInInspector]
	public bool gocountry = false;
	/// <summary>
	/// Normal-mode win count, persisted in Options.xml and shown on the cup text.
	/// </summary>
	[HideInInspector]public int nbrwongames = 0;
	/// <summary>
	/// CM-mode win count. It drives the medal tier, and together with nbrwongames it makes up
	/// ScoreSaveCM.
	/// </summary>
	[HideInInspector]public int nbrwongamescm = 0;
	
	/// <summary>
	/// Move count of the current deal. A nonzero value read back from PlayerPrefs makes initGame
	/// restore the saved board instead of dealing.
	/// </summary>
	[HideInInspector]public int moves = 0;
	/// <summary>
	/// Fewest moves in a normal win. Zero means no win is recorded yet.
	/// </summary>
	[HideInInspector]public int movesSave = 0;
	/// <summary>
	/// Fewest moves in a CM win, kept the same way as movesSave.
	/// </summary>
	[HideInInspector]public int movesSaveCM = 0;
	
	/// <summary>
	/// Player name from Options.xml. When it is empty, premfois is set and the rank fetch is held
	/// back.
	/// </summary>
	[HideInInspector]public string pseudoman = "";

	/// <summary>
	/// Index into flagSettings.flagcountry. The flag button appears only when the index is inside
	/// that array.
	/// </summary>
	[HideInInspector]public int flagdupays = 0;
	/// <summary>
	/// Identifier passed to netsolitaire for the "WorldResult" row, persisted in Options.xml.
	/// </summary>
	[HideInInspector]public int numid = 0;
	
	[HideInInspector]public int[] resarray;
	
	//medaille (0 = non obtenu, 1 = silver , 2 = gold)
	[HideInInspector]public int medalplayer = 0;

	/// <summary>
	/// The silver sprite is used from 5 to 19 CM wins, and the gold sprite from 20 CM wins up.
	/// </summary>
	public Sprite medalsilver;
	public Sprite medalgold;

	/// <summary>
	/// Computed by getrankman in WaitForRank and shown in the rank text.
	/// </summary>
	[HideInInspector]public int rankuser = 0;
	[HideInInspector]public int numplayers = 0;
	
	/// <summary>
	/// Raised on a win and consumed once by the gamewon branch, which sends score and moves online
	/// a single time per win.
	/// </summary>
	private bool havetoshot;

	private float screenWidth;
	private float screenHeight;

	private Vector3 GUIsF;

	public Toggle toggle1;
	public Toggle toggle2;
	public Button EffectB;

	private MyWindow myWindow;
	private netsolitaire netSolitaire;

	private Button flagButton;

	/// <summary>
	/// Supplies the flag sprite array that WaitForRank indexes with flagdupays.
	/// </summary>
	private flagsettings flagSettings;
	
	private Button medal;
	private Text textrank;

	private bool ovdcmactive = false;
	private bool rowcreated = false;
	/// <summary>
	/// Location of Options.xml, chosen in Start by platform. Every SaveSetup and LoadSetup call
	/// uses it.
	/// </summary>
	private string setupGamePath = string.Empty;

	private string minutes = string.Empty;
	private string seconds = string.Empty;
	private string hours = string.Empty;

	private float VirtualWidth = 1700;
	private float VirtualHeight = 900;

	private Text nplayers;

	public Text texteffect;
	/// <summary>
	/// True while there is no player name. Update starts the rank fetch only when it is false, and
	/// WaitBeforeCRow clears it once a named row exists.
	/// </summary>
	private bool premfois = false;
	private string pseudo = string.Empty;
	/// <summary>
	/// Raised by a reset, by Update's reset handlers and by row creation. Update consumes it to
	/// start one rank fetch.
	/// </summary>
	[HideInInspector]public bool rankok = true;
	/// <summary>
	/// Copy of scoreSaveCM taken at the moment of a win, before this win can raise the best score.
	/// The gamewon branch sends the score online only if it beats this copy.
	/// </summary>
	private int scorecmbackup;

	//affichage des differents bonus
	public GameObject GoodText;
	public GameObject GreatText;
	public GameObject FanText;
	/// <summary>
	/// The three flags each allow their bonus once per deal. A new deal sets them back to true, and
	/// initGame recomputes them from a restored score.
	/// </summary>
	private bool goodprem = true;
	private bool greatprem = true;
	private bool fantprem = true;

	//partie pour la gestion des effets meteo
	public GameObject Rain;
	public GameObject Snow;
	public GameObject Vsteam;
	public GameObject SteamS;
	public GameObject SteamS1;
	public GameObject SteamS2;
	public GameObject SteamS3;
	[HideInInspector]public bool super = false;
	
	private bool fenetre = false;
	/// <summary>
	/// True until this deal's weather effect has been applied or ruled out. initGame and resetGame
	/// set it back to true.
	/// </summary>
	private bool weather = true;
	/// <summary>
	/// Random value from 0 to 9 drawn per deal. Only 7, 8 and 9 start an effect.
	/// </summary>
	private int weatherornot;

	public Transform target; //target to be followed
	public float speed=100.0f;
	public int total = 0;

	private statistics stat;
	public GameObject medalman;



	/// <summary>
	/// Game counter used for ad pacing. It is seeded from PlayerPrefs "nbparties", counted up on
	/// quit and pause, and reset by affpub once an ad is scheduled.
	/// </summary>
	private int nbparties = 1;
	public GameObject infman;

	/// <summary>
	/// Allows the autocomplete offer once per deal. resetGame sets it back to true.
	/// </summary>
	private bool firstime = true;

	public List<GameObject> ListCard;

	public Text pseudoText;
	public GameObject pseudotoenter;
	public GameObject pseudobj;

	public GameObject wongame;
	public Text wonText;
	/// <summary>
	/// Undo history: ListSourcePile, ListHitPile, ListCard and hasfliped are saved to PlayerPrefs
	/// with the board, rebuilt on restore and emptied by resetGame.
	/// </summary>
	public List<Pile> ListSourcePile;
	public List<Pile> ListHitPile;
	public List<bool> hasfliped;
	public int idxshot = 0;

	/// <summary>
	/// Raised on a win so the gamewon branch schedules exactly one interstitial.
	/// </summary>
	private bool pubgo = false;
	private GameObject rankobj;
	private GameObject splashobj;
	private GameObject nbplayersobj;
	/// <summary>
	/// Screen width divided by height. Above 1.8 the canvas lines are moved, and above 1.4 the
	/// wider pile layout is used.
	/// </summary>
	private float rapport;
	public GameObject isresetwin;
	public GameObject isAutocomp;
	/// <summary>
	/// False while cards are being dealt or restored. GameAvReset ignores requests then, and the
	/// restart button is greyed.
	/// </summary>
	private bool okgo = false;
	public GameObject restartman;
	private bool allisfliped = false;
	private int idxauto = 0;

	void Awake()
	{
		// Seeds the counter to 0 on the very first run so later reads and increments start from a
		// stored value.
		if (PlayerPrefs.HasKey ("nbparties") == false) {
			PlayerPrefs.SetInt ("nbparties",0);				
		}
	}

	/// <summary>
	/// Setup order matters here: piles must exist before initGame adds cards to them, LoadSetup
	/// must run before toggle1 is read for deckSet, and the saved move count must be read before
	/// initGame decides between restoring and dealing.
	/// </summary>
	void Start () {


		screenWidth = Screen.width;
		screenHeight = Screen.height;

		//pour les tablettes paysage
		rapport = screenWidth / screenHeight;

		// For example, a 2400x1080 screen gives about 2.22, so the canvas lines and logo are moved
		// for very wide screens.
		if (rapport > 1.8f) {
			GameObject.Find ("Canvas").transform.Find ("LineB1").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (16f, 225f, 0f);
			GameObject.Find ("Canvas").transform.Find ("LineB2").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-400f, 5f, 0f);
			GameObject.Find ("Canvas").transform.Find ("LineB3").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (430f, 5f, 0f);
			GameObject.Find ("Canvas").transform.Find ("LineB4").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (13f, -225f, 0f);
			GameObject.Find ("Canvas").transform.Find ("LogoTitle").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-10.9f, -209f, 0f);
		}

		GUIsF = new Vector3(screenWidth, screenHeight, 1f);

		resarray = new int[100000];
		for (int i = 0; i<99999; i++)
			resarray[i] = 0;

		//init des differentes listes servants aux evenements undo et autoco
		ListSourcePile = new List<Pile> ();
		ListHitPile = new List<Pile> ();
		hasfliped = new List<bool> ();

		RequestInterstitial ();

		gameState = GameState.playing;
		isGameWon = false;


		instance = this;

		print ("width = " + Screen.width);
		print ("height = " + Screen.height);

		print ("rapport = " + rapport);
		
		// For example, 1920x1080 gives about 1.78 and uses the spread-out positions, while
		// 1024x768 gives about 1.33 and uses the tighter ones.
		if (rapport>1.4f)
		{
			deckPile     = new pileDeck(new Vector3(3.72408f, 2.184951f, -0.01f), "PileDraw");
			wastePile    = new pileWaste(new Vector3(2.205509f, 2.184951f, -0.01f), "PileWaste");
			
			tablePile[6] = new pileTable(new Vector3(3.72408f, 0.2046428f, -0.01f), "PileTable7");
			tablePile[5] = new pileTable(new Vector3(2.205509f, 0.2046428f, -0.01f), "PileTable6");
			tablePile[4] = new pileTable(new Vector3(0.768375f, 0.2046428f, -0.01f), "PileTable5");
			tablePile[3] = new pileTable(new Vector3(-0.684645f, 0.2046428f, -0.01f), "PileTable4");
			tablePile[2] = new pileTable(new Vector3(-2.17084f, 0.2046428f, -0.01f), "PileTable3");
			tablePile[1] = new pileTable(new Vector3(-3.608467f, 0.2046428f, -0.01f), "PileTable2");
			tablePile[0] = new pileTable(new Vector3(-5.077943f, 0.2046428f, -0.01f), "PileTable1" );
			
			suitPile[0]  = new pileSuit(new Vector3(-5.0779f, 2.18495f, -0.01f), "PileDiamond", "frameDiamond", 0 );
			suitPile[1]  = new pileSuit(new Vector3(-3.6084f, 2.18495f, -0.01f), "PileHeart", "frameHeart", 1 );
			suitPile[2]  = new pileSuit(new Vector3(-2.1708f, 2.18495f, -0.01f), "PileSpade", "frameSpade", 2 );
			suitPile[3]  = new pileSuit(new Vector3(-0.6846f, 2.18495f, -0.01f), "PileClub", "frameClub", 3 );
		}
		else
		{
			
			deckPile     = new pileDeck(new Vector3(2.52408f, 2.184951f, -0.01f), "PileDraw");
			wastePile    = new pileWaste(new Vector3(1.205509f, 2.184951f, -0.01f), "PileWaste");
			
			tablePile[6] = new pileTable(new Vector3(3.1205509f, 0.2046428f, -0.01f), "PileTable7");
			tablePile[5] = new pileTable(new Vector3(1.905509f, 0.2046428f, -0.01f), "PileTable6");
			tablePile[4] = new pileTable(new Vector3(0.680375f, 0.2046428f, -0.01f), "PileTable5");
			tablePile[3] = new pileTable(new Vector3(-0.544645f, 0.2046428f, -0.01f), "PileTable4");
			tablePile[2] = new pileTable(new Vector3(-1.76084f, 0.2046428f, -0.01f), "PileTable3");
			tablePile[1] = new pileTable(new Vector3(-2.988467f, 0.2046428f, -0.01f), "PileTable2");
			tablePile[0] = new pileTable(new Vector3(-4.20943f, 0.2046428f, -0.01f), "PileTable1" );
			
			suitPile[0]  = new pileSuit(new Vector3(-4.1479f, 2.18495f, -0.01f), "PileDiamond", "frameDiamond", 0 );
			suitPile[1]  = new pileSuit(new Vector3(-2.9034f, 2.18495f, -0.01f), "PileHeart", "frameHeart", 1 );
			suitPile[2]  = new pileSuit(new Vector3(-1.7008f, 2.18495f, -0.01f), "PileSpade", "frameSpade", 2 );
			suitPile[3]  = new pileSuit(new Vector3(-0.4846f, 2.18495f, -0.01f), "PileClub", "frameClub", 3 );	
		}

		ListCard = new List<GameObject>();

		Rain.SetActive (false);
		Snow.SetActive (false);
		Vsteam.SetActive (false);
		SteamS.SetActive (false);
		SteamS1.SetActive (false);
		SteamS2.SetActive (false);
		SteamS3.SetActive (false);

		movesDisplay = GameObject.Find("movesText").GetComponent<TextMesh>();


		nbrofWG = GameObject.FindGameObjectWithTag ("cup").GetComponent<Text>();
		wonWin = GameObject.Find ("CardGame").GetComponent<wonwinScript> ();
		myWindow = GameObject.Find ("CardGame").GetComponent<MyWindow> ();

		// Mobile builds keep Options.xml in the persistent data folder, and other platforms keep
		// it in the user's personal folder.
		if (Application.isMobilePlatform) {
			setupGamePath = Path.Combine(Application.persistentDataPath, "Options.xml");
		}
		else{
			setupGamePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Options.xml");
		}


		flagButton = GameObject.Find ("Flag").GetComponent<Button> ();
		flagButton.gameObject.SetActive (false);
		medal = GameObject.Find("Encrier").GetComponent<Button>();	

		flagSettings = GetComponent<flagsettings> ();

		netSolitaire = GetComponent<netsolitaire>();

		stat = GameObject.Find ("Cup").GetComponent<statistics> ();

		rankobj = GameObject.Find ("Rank");
		textrank = rankobj.GetComponent<Text> ();
		nbplayersobj = GameObject.Find ("NbPlayers");
		nplayers = nbplayersobj.GetComponent<Text> ();

		//Load XML File
		if (!LoadSetup(setupGamePath))
		{
			SaveSetup(setupGamePath);
		}

		// Placed after LoadSetup so the restored toggle state decides the card deck face.
		if (toggle1.isOn) {
			deckSet = 1;
		} else {
			deckSet = 2;
		}

		if (pseudoman == string.Empty) {
			premfois  = true;
				}

		#region gestion du nbr de parties
		
		nbparties = nbparties + 1;


		// The counter is taken from PlayerPrefs, where Awake guarantees the key exists.
		nbparties = PlayerPrefs.GetInt ("nbparties");
		// Read before initGame, which uses a nonzero move count as the sign of a saved game to
		// rebuild.
		moves = PlayerPrefs.GetInt ("NBMoves");
		score = PlayerPrefs.GetInt("Score");
		ScoreSaveCM = PlayerPrefs.GetInt("ScoreSaveCM");
		actualTime=PlayerPrefs.GetInt("Time");
		// Read from the "IdxShot" key. The save code also writes an "Idxshot" key, which this line
		// does not read.
		idxshot = PlayerPrefs.GetInt ("IdxShot");
		print("idxshot dans start = "+idxshot);

		deckPileSave = deckPile;

		
		// initGame replaces score and time when it deals fresh, and keeps the values read above
		// when it restores.
		initGame();

		// Worked example: 2 CM wins and 10 normal wins report 1200.
		ScoreSaveCM = nbrwongamescm * 100 + nbrwongames * 100;
		GameObject.Find("GPS").GetComponent<GPSManager>().report_score(ScoreSaveCM);

		print ("ScoreSaveCM = " + ScoreSaveCM);
		#endregion

	}
	
	//Update
	void Update () 
	{	
		#region gestiondes pileSave
		print ("hasfliped count : " + hasfliped.Count);
		#endregion

		#region classement mondial
		// enterpseudo raises gocountry once a name is entered; rankok is raised on each new deal and
		// once the row exists. The rank is only fetched for a player with a name.
		if (gocountry) {
			gocountry = false;
			StartCoroutine (WaitBeforeCRow (1f));
		}
		if (rankok && !premfois) {
			rankok = false;
			StartCoroutine (WaitForRank (1f));
		}
		#endregion

		#region remontee de la planche
		// When table pile 4 holds more than 7 cards, the logo is told to move on every frame that
		// this holds.
		if (tablePile [3].count() > 7) {
			GameObject.Find("Canvas/LogoTitle").GetComponent<logomove>().moveman = true;
			GameObject.Find("Canvas/LogoTitle").GetComponent<logomove>().movemaninv = false;
		}
		#endregion

		#region gestion des evenements clavier
		// Escape saves the whole board before quitting. reset_autosave blanks the fixed slots
		// first, then each pile's length and cards are written. Table and suit card keys are
		// numbered from 1, and waste and deck card keys from 0. The restore code reads the same
		// layout back.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// The quit below counts the game once, in OnApplicationQuit.
			PlayerPrefs.SetInt("nbparties",nbparties);
			reset_autosave();
			#region "enregistreman" du storyboard
			//Deck taille
			for (int i = 0; i < 7; i++) {
				PlayerPrefs.SetInt("TPile"+i+"Length", tablePile[i].getCardList().Count );
				for (int c = 0; c < tablePile[i].getCardList().Count; c++){
					// Rank, suit and face-up state are stored as strings. Restore matches rank and
					// suit against the cards' ToString values, and treats the card as face-up only
					// when the visible string equals "True".
					PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"HR", tablePile[i].getCardList()[c].hasRang.ToString());
					PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"HS", tablePile[i].getCardList()[c].hasSuit.ToString());
					PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"IV", tablePile[i].getCardList()[c].isVisible().ToString());
				}
			}
			for (int i = 0; i < 4; i++) {
				PlayerPrefs.SetInt("SPile"+i+"Length", suitPile[i].getCardList().Count );
				for (int c = 0; c < suitPile[i].getCardList().Count; c++){
					
					PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"HR", suitPile[i].getCardList()[c].hasRang.ToString());
					PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"HS", suitPile[i].getCardList()[c].hasSuit.ToString());
					
					PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"IV", suitPile[i].getCardList()[c].isVisible().ToString());
				}
			}
			
			PlayerPrefs.SetInt("WPileLength", wastePile.getCardList().Count );
			for (int c = 0; c < wastePile.getCardList().Count; c++){
				
				PlayerPrefs.SetString("WPileCard"+c+"HR", wastePile.getCardList()[c].hasRang.ToString());
				PlayerPrefs.SetString("WPileCard"+c+"HS", wastePile.getCardList()[c].hasSuit.ToString());
				PlayerPrefs.SetString("WPileCard"+c+"IV", wastePile.getCardList()[c].isVisible().ToString());
			}
			
			PlayerPrefs.SetInt("DPileLength", deckPile.getCardList().Count );
			for (int c = 0; c < deckPile.getCardList().Count; c++){
				
				PlayerPrefs.SetString("DPileCard"+c+"HR", deckPile.getCardList()[c].hasRang.ToString());
				PlayerPrefs.SetString("DPileCard"+c+"HS", deckPile.getCardList()[c].hasSuit.ToString());
				
				PlayerPrefs.SetString("DPileCard"+c+"IV", deckPile.getCardList()[c].isVisible().ToString());			
			}

			print("listsourcepile length = "+ ListSourcePile.Count);
			
			// Each history pile is stored as a number: a table pile as its own digit (1 to 7),
			// waste as 10, draw as 11, and diamond, heart, spade and club as 12 to 15. The restore
			// code maps these numbers back to pile objects.
			for (int c = 0; c < ListSourcePile.Count; c++){
				if (ListSourcePile[c].getPileName().Contains ("Table")){
					print(" listsourcepile de "+ c + " : "+ListSourcePile[c].getPileName().Substring(9,1));
					// For "PileTable5", Substring(9,1) is "5", so 5 is stored.
					PlayerPrefs.SetInt("SPileList"+c, int.Parse(ListSourcePile[c].getPileName().Substring(9,1))
						);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Waste")){
				
					PlayerPrefs.SetInt("SPileList"+c, 10);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Draw")){
				
					PlayerPrefs.SetInt("SPileList"+c, 11);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Diamond")){
				
					PlayerPrefs.SetInt("SPileList"+c, 12);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Heart")){
				
					PlayerPrefs.SetInt("SPileList"+c, 13);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Spade")){
				
					PlayerPrefs.SetInt("SPileList"+c, 14);
				}
				else if (ListSourcePile[c].getPileName().Contains ("Club")){
				
					PlayerPrefs.SetInt("SPileList"+c, 15);
				}

			}
			print("listhitpile length = "+ ListHitPile.Count);
			
			for (int c = 0; c < ListHitPile.Count; c++){
				if (ListHitPile[c].getPileName().Contains ("Table")){
					print(" listhitepile de "+ c + " : "+ListHitPile[c].getPileName().Substring(9,1));
					PlayerPrefs.SetInt("HPileList"+c, int.Parse(ListHitPile[c].getPileName().Substring(9,1))
					               );
				}
				else if (ListHitPile[c].getPileName().Contains ("Waste")){
					
					PlayerPrefs.SetInt("HPileList"+c, 10);
				}
				else if (ListHitPile[c].getPileName().Contains ("Draw")){
					
					PlayerPrefs.SetInt("HPileList"+c, 11);
				}
				else if (ListHitPile[c].getPileName().Contains ("Diamond")){
					
					PlayerPrefs.SetInt("HPileList"+c, 12);
				}
				else if (ListHitPile[c].getPileName().Contains ("Heart")){
					
					PlayerPrefs.SetInt("HPileList"+c, 13);
				}
				else if (ListHitPile[c].getPileName().Contains ("Spade")){
					
					PlayerPrefs.SetInt("HPileList"+c, 14);
				}
				else if (ListHitPile[c].getPileName().Contains ("Club")){
					
					PlayerPrefs.SetInt("HPileList"+c, 15);
				}
				
			}

			PlayerPrefs.SetInt("SPLLength", ListSourcePile.Count);
			PlayerPrefs.SetInt("HPLLength", ListHitPile.Count);
			PlayerPrefs.SetInt("Idxshot", idxshot);

			PlayerPrefs.SetInt("LCardLength", ListCard.Count);
			for (int c = 0; c < ListCard.Count; c++){
				PlayerPrefs.SetString("LCard"+c, ListCard[c].name);
			}


			// The flip flags are written as "True" or "False". Restore compares them with "True".
			PlayerPrefs.SetInt("LCFLLength", hasfliped.Count);
			for (int c = 0; c < ListCard.Count; c++){
				PlayerPrefs.SetString("LCARDFL"+c, hasfliped[c].ToString());			
			}

			PlayerPrefs.SetInt("IdxShot", idxshot);
			// A won game is saved with zero moves, so the next start deals a new game instead of
			// restoring the finished board.
			PlayerPrefs.SetInt("NBMoves", gameState == GameState.gamewon ? 0 : moves);
			PlayerPrefs.SetInt("Score", score);
			PlayerPrefs.SetInt("Time", actualTime);
			
			PlayerPrefs.Save();
			
			// Reads the saved values back and prints them for logging only.
			for (int i = 0; i < 7; i++) {
				print (" Long TPile "+i+": "+PlayerPrefs.GetInt("TPile"+i+"Length") );
				
				
				for (int c = 0; c < tablePile[i].getCardList().Count; c++){
					
					print("TPile"+i+"Card"+(c+1)+" HR : "+PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"HR") );
					print("TPile"+i+"Card"+(c+1)+" HS : "+PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"HS") );
					print("TPile"+i+"Card"+(c+1)+" IV : "+PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"IV") );
				}
			}
			
			for (int i = 0; i < 4; i++) {
				print (" Long SPile "+i+": "+PlayerPrefs.GetInt("SPile"+i+"Length") );
				
				for (int c = 0; c < suitPile[i].getCardList().Count; c++){
					print("SPile"+i+"Card"+(c+1)+" HR : "+PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"HR") );
					print("SPile"+i+"Card"+(c+1)+" HS : "+PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"HS") );
					print("SPile"+i+"Card"+(c+1)+" IV : "+PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"IV") );
				}
			}
			
			print ("Waste Pile Count = " + wastePile.getCardList().Count);
			print ("Deck Pile Count = " + deckPile.getCardList().Count);
			
			for (int c = 0; c < wastePile.getCardList().Count; c++){
				print("WPile Card"+(c+1)+" HR : "+PlayerPrefs.GetString("WPileCard"+(c+1)+"HR") );
				print("WPile Card"+(c+1)+" HS : "+PlayerPrefs.GetString("WPileCard"+(c+1)+"HS") );
				print("WPile Card"+(c+1)+" IV : "+PlayerPrefs.GetString("WPileCard"+(c+1)+"IV") );
			}
			
			for (int c = 0; c < deckPile.getCardList().Count; c++){
				print("DPile Card"+(c+1)+" HR : "+PlayerPrefs.GetString("DPileCard"+(c+1)+"HR") );
				print("DPile Card"+(c+1)+" HS : "+PlayerPrefs.GetString("DPileCard"+(c+1)+"HS") );
				print("DPile Card"+(c+1)+" IV : "+PlayerPrefs.GetString("DPileCard"+(c+1)+"IV") );			
			}
			
			for (int c = 0; c < ListCard.Count; c++){
				print("list des obj LisCard : "+ListCard[c].name);
			}
			
			print ("nb moves = " + PlayerPrefs.GetInt("NBMoves"));
			#endregion
			// Persists the XML statistics before the application is asked to quit.
			SaveSetup(setupGamePath);
			Application.Quit();
		} 
		#endregion

		#region gestion de la totalite des medailles
		// The medal tier follows CM wins: 5 to 19 wins give silver (1) and 20 or more give gold
		// (2). With 4 or fewer wins, medalplayer keeps its value.
		if ((nbrwongamescm > 4) &&(nbrwongamescm <= 19)){
			print("Medal Silver !!!");
			medal.image.sprite = medalsilver;
			medalplayer = 1;
		}
		else if (nbrwongamescm > 19){
			medal.image.sprite = medalgold;
			medalplayer = 2;
		}
		#endregion

		#region gestion CM
		// Runs every frame, so the CM label and button colour track isCMode immediately after
		// cmActive toggles it.
		if (isCMode) {
			cmModeText.text = "(CM)";
			cmMode.GetComponent<Button> ().image.sprite = spriteRouge;
		} else {
			cmModeText.text = string.Empty;
			cmMode.GetComponent<Button> ().image.sprite = spriteVert;
		} 
		#endregion

		//pour eviter de descendre sous zero
		if (score < 0)
			score = 0;

		#region gestiondubonusmanman
		// Each bonus fires once per deal. The 500 level only shows text, 1500 adds 2000 and 3000
		// adds 5000. Because score changes in place, crossing 1500 can chain: 1510 becomes 3510
		// and then passes the next check in the same frame, ending at 8510.
		if (score > 500) {
			if (goodprem){
				goodprem = false;
			GoodText.SetActive (true);
			StartCoroutine (WaitForGood (0.8f));
			}
		}
		if (score > 1500) {
			if (greatprem){
				greatprem = false;
			score = score + 2000;
			GreatText.SetActive (true);
			StartCoroutine (WaitForGreat (0.8f));
			}
		}
		if (score > 3000) {
			if (fantprem){
				fantprem = false;
			score = score + 5000;
			FanText.SetActive (true);
			StartCoroutine (WaitForFant (0.8f));
			}
		}
		#endregion

		#region gestion des meteo
		// Weather applies only with effects on and CM mode. Values 9, 8 and 7 start rain, snow and
		// steam, and pay 500, 1000 and 2000 with silver, or 2000, 5000 and 7000 with gold. With no
		// medal they pay nothing. Clearing weather limits this to once per deal.
		if (iseffect && isCMode) {
			texteffect.text = "YES";
			
			if ((weather == true) && (weatherornot == 9)) {
				//9_10 rain
				if (medalplayer == 1)
					score = score + (medalplayer * 500);
				else if (medalplayer == 2)
					score = score + (medalplayer * 1000);
				Rain.SetActive (true);
				weather = false;
			}
			if ((weather == true) && (weatherornot == 8)) {
				if (medalplayer == 1)
					score = score + (medalplayer * 1000);
				else if (medalplayer == 2)
					score = score + (medalplayer * 2500);
				Snow.SetActive (true);
				weather = false;
			}
			if ((weather == true) && (weatherornot == 7)) {
				if (medalplayer == 1)
					score = score + (medalplayer * 2000);
				else if (medalplayer == 2)
					score = score + (medalplayer * 3500);
				Vsteam.SetActive (true);
				weather = false;
			}
		} else {
			// Clearing weather here means enabling effects later in the same deal starts no effect
			// until the next deal.
			weather = false;
			texteffect.text = "NO";
		}
		#endregion

		switch (gameState) 
		{
			case GameState.playing:	
			if (Input.GetKeyUp (KeyCode.P)) 
			{
				// Setting timeScale to 0 freezes time-based coroutines. The pause table is moved
				// to z -1, in front of the board.
				Time.timeScale = 0;
				pauseTable.transform.position = new Vector3 (0f, 0f, -1f);
				gameState = GameState.pausing;
			}
			// resetok lets UI buttons request a reset, which is handled on the next frame. From
			// play, the reset goes through resetGamenowin and its ad check.
			if (Input.GetKeyUp(KeyCode.Space) || resetok)
			{
				resetok = false;
				score=0;
				moves= 0;
				rankok = true;
				goodprem = greatprem = fantprem = true;
				resetGamenowin();
			}
			// Q enters the won state directly. Win counts and best scores are not updated, because
			// they change only in the suit-pile check below.
			if (Input.GetKeyUp (KeyCode.Q))
			{
				timer += 4f;
				gameState = GameState.gamewon;
			}
			if (Input.GetKeyDown (KeyCode.Escape)) {
				SaveSetup(setupGamePath);
				Application.Quit();
			} 

			timer += Time.deltaTime;
			
			if (timer > timerInterval) 
			{
				timer -= timerInterval;
				// CM decay per second: under 2 minutes it is -1; from 2 to 4 minutes it is -2 with
				// no medal, otherwise -1; after 4 minutes it is -5 with no medal, -3 with silver
				// and -1 with gold. For example, a score of 100 at 250 s with no medal drops to 95
				// after five ticks.
				if (isCMode && score > 0)//sert a faire de maniere regulier un score correspondant a un vrai CM
				{
					if (actualTime < 120) {
							score=score-1;
					}
					else if (actualTime < 240) {
						if ((medalplayer == 0)){
							score = score-2;
						}
						else
							{
							score=score-1;
						}
					}
					else if (medalplayer == 0){
							score=score - 5;
					}
					else if (medalplayer == 1){
							score=score - 3;
					}
					else
						{
							score=score-1;
						}
				}
				//we only increment the time in game if the win is not reached
				actualTime += 1;
				scoreDisplay.GetComponent<TextMesh>().text = "Score: " + score.ToString();

				// actualTime is an int, so each division is already an integer division before
				// Floor. For example, 3725 s gives hours 01, minutes 02 and seconds 05.
				hours = Mathf.Floor(actualTime / 3600).ToString("00");
				minutes = Mathf.Floor((actualTime / 60) % 60).ToString("00");
				seconds = Mathf.Floor(actualTime % 60).ToString("00");
				
				// Hours are shown only once the game passes an hour, for example "Time: 01:02:05"
				// rather than "Time: 02:05".
				if(int.Parse(hours)>0)
				{
					timeDisplay.GetComponent<TextMesh>().text = "Time: " + hours + ":" + minutes + ":" + seconds ;
				}
				else
				{
					timeDisplay.GetComponent<TextMesh>().text = "Time: " + minutes + ":" + seconds;
				}

				movesDisplay.text = "Moves: " + moves.ToString();
				
				if (isCMode)
				{
					nbrofWG.text = nbrwongamescm.ToString();
				}
				else
				{
					nbrofWG.text = nbrwongames.ToString();
				}
			}

			

			// Redraws every pile once after any change reported through the flag.
			if (isUpdateNeccessary) {

				deckPile.drawDeck();
				wastePile.drawDeck();
				
				for (int i = 0; i < 7; i++) {tablePile[i].drawDeck();}
				for (int i = 0; i < 4; i++) { suitPile[i].drawDeck();  }
				
				isUpdateNeccessary = false;
			}
			
			// Winning means all four suit piles hold 13 cards. Adding 4 to the timer pushes it
			// past the 4-second firework interval, so the first volley fires on the next frame
			// instead of four seconds later.
			if ((suitPile[0].count() == 13 && suitPile[1].count() == 13 && suitPile[2].count() == 13 && suitPile[3].count() == 13))
			{
				timer += 4f;
				gameState = GameState.gamewon;

				pubgo = true;

				//test pour eviter que la premiere victoire soit 200 soit 100
				scorecmbackup = scoreSaveCM;

				if (isCMode)
				{
					nbrwongamescm++;
					nbrofWG.text = nbrwongamescm.ToString();
					// Lower move counts are better. A stored 0 means no earlier CM win, so the
					// first win always sets the record.
					if (movesSaveCM > moves || movesSaveCM == 0) {
						movesSaveCM = moves;
					}
					if (scoreSaveCM < score) {
						scoreSaveCM = score;
					}
				}
				else
				{
					nbrwongames++;
					
					nbrofWG.text = nbrwongames.ToString();
					if (movesSave > moves || movesSave == 0) {
						movesSave = moves;
					}
					if (scoreSave < score) {
						scoreSave = score;
					}
				}
				// Win counts and best values are written to Options.xml at once, not only on quit.
				SaveSetup(setupGamePath);
				ScoreSaveCM = nbrwongamescm * 100 + nbrwongames * 100;
				GameObject.Find("GPS").GetComponent<GPSManager>().report_score(ScoreSaveCM);

				print ("Score Save CM = " + ScoreSaveCM);

				PlayerPrefs.SetInt ("ScoreSaveCM", ScoreSaveCM);
				PlayerPrefs.Save();

				havetoshot = true;
				// AudioSource index 1 is the win sound. Index 0 is the deal sound and index 2 the
				// button sound, so the component order on this object matters.
				if (!GetComponents<AudioSource> () [1].isPlaying)
					GetComponents<AudioSource> () [1].Play ();
			}	

			// The check runs each frame until it first succeeds in a deal. The prompt then appears
			// after one second, and firstime stays false until resetGame.
			if (firstime == true)
				allisfliped = check_if_all_fliped();
			if ((allisfliped == true) && (firstime == true)) {
				print ("all fliped");
				firstime = false;
				allisfliped = false;

				StartCoroutine (WaitForAC (1f));
			} else {
				print ("all is not fliped");
			}
			
			break;

			case GameState.pausing:	
			// Resuming restores timeScale 1 and moves the pause table back to z 10, behind the
			// board.
			if (Input.GetKeyUp (KeyCode.P)) 
			{
				Time.timeScale = 1;
				pauseTable.transform.position = new Vector3 (0f, 0f, 10);
				gameState = GameState.playing;
			}
			// A reset from the pause screen calls resetGame directly, so no ad check runs on this
			// path.
			if (Input.GetKeyUp (KeyCode.Space) || resetok) 
			{
				resetok = false;
				if (isCMode)
					score = 1;
				else
					score = 0;
				goodprem = greatprem = fantprem = true;


				actualTime = 0;
				pauseTable.transform.position = new Vector3 (0f, 0f, 10);

				resetGame();
			}
			break;
						
			case GameState.gamewon:

			print("game won Man");

			timer += Time.deltaTime;

			// Every four seconds, four firework prefabs are spawned with club, diamond, spade and
			// heart textures at x -3, -1.5, 0 and 1.5. Each is destroyed after 6 seconds.
			if (timer > (timerInterval * 4f)) {
				
				print ("ca va instancier Man");
				timer -= (timerInterval * 4f);
				GameObject clubFirework = Instantiate(Resources.Load("Prefabs/Firework")) as GameObject;

				clubFirework.transform.position = new Vector3(-3f, 0, -1);

				Texture2D clubTexture = Resources.Load ("Textures/Particles/club") as Texture2D;
				clubFirework.GetComponent<Renderer>().material.SetTexture ("_MainTex", clubTexture);
				clubFirework.transform.Find("Explosion").GetComponent<Renderer>().material.SetTexture("_MainTex", clubTexture);

				Destroy (clubFirework, 6f);

				GameObject diamondFirework = Instantiate(Resources.Load("Prefabs/Firework")) as GameObject;

				diamondFirework.transform.position = new Vector3(-1.5f, 0, -1);
				
				Texture2D diamondTexture = Resources.Load ("Textures/Particles/diamond") as Texture2D;
				diamondFirework.GetComponent<Renderer>().material.SetTexture ("_MainTex", diamondTexture);
				diamondFirework.transform.Find("Explosion").GetComponent<Renderer>().material.SetTexture("_MainTex", diamondTexture);
				
				Destroy (diamondFirework, 6f);
				
				GameObject spadeFirework = Instantiate(Resources.Load("Prefabs/Firework")) as GameObject;

				spadeFirework.transform.position = new Vector3(-0f, 0, -1);
				
				Texture2D spadeTexture = Resources.Load ("Textures/Particles/spade") as Texture2D;
				spadeFirework.GetComponent<Renderer>().material.SetTexture ("_MainTex", spadeTexture);
				spadeFirework.transform.Find("Explosion").GetComponent<Renderer>().material.SetTexture("_MainTex", spadeTexture);
				
				Destroy (spadeFirework, 6f);
				
				GameObject heartFirework = Instantiate(Resources.Load("Prefabs/Firework")) as GameObject;
				
				heartFirework.transform.position = new Vector3(1.5f, 0, -1);
				
				Texture2D heartTexture = Resources.Load ("Textures/Particles/heart") as Texture2D;
				heartFirework.GetComponent<Renderer>().material.SetTexture ("_MainTex", heartTexture);
				heartFirework.transform.Find("Explosion").GetComponent<Renderer>().material.SetTexture("_MainTex", heartTexture);
				
				Destroy (heartFirework, 6f);
			}

			// Moves are always sent. The score is sent only when it beats the best CM score as it
			// stood before this win.
			if (havetoshot) {
				if (score > scorecmbackup) {
						netSolitaire.updaterowscore("WorldResult", numid, score);
				}
				netSolitaire.updaterowmoves("WorldResult", numid, moves);
				havetoshot = false;
			}
			if (pubgo == true){
				pubgo = false;
				StartCoroutine(WaitBeforePub(1.0f));
			}
			
			// Set every frame while won, so the panel and its count stay visible until a reset.
			wongame.SetActive(true);
			if (isCMode)
			{
				wonText.text =  "Won Games : " + nbrwongamescm;
			}
			else
			{
				wonText.text =  "Won Games : " + nbrwongames;
			}
			
			if (Input.GetKeyUp (KeyCode.Space) || resetok)
			{
				resetok = false;
				wongame.SetActive(false);
				score=0;
				moves=0;
				actualTime=0;
				goodprem = greatprem = fantprem = true;

				resetGame();
			}
			
			break;

		case GameState.gameover:

			break;
		}
	}

	/// <summary>
	/// Checks the firstCard of each table pile. An empty pile counts as passing, and the first
	/// hidden one returns false at once.
	/// </summary>
	public bool check_if_all_fliped (){

		for (int i = 0; i < 7; i++) {

			if (((tablePile[i].firstCard() != null) && (tablePile[i].firstCard().isVisible() == false)))
			{
				return false;
				}
		}
		return true;
	}


	/// <summary>
	/// Counts this game once for ad pacing, then writes the same PlayerPrefs layout as the Escape
	/// path, then the XML.
	/// </summary>
	public void OnApplicationQuit()
	{
		nbparties += 1;
		PlayerPrefs.SetInt("nbparties",nbparties);
		reset_autosave();
		
		#region "enregistreman" du storyboard
		//Deck taille
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.SetInt("TPile"+i+"Length", tablePile[i].getCardList().Count );
			for (int c = 0; c < tablePile[i].getCardList().Count; c++){
				PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"HR", tablePile[i].getCardList()[c].hasRang.ToString());
				PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"HS", tablePile[i].getCardList()[c].hasSuit.ToString());
				PlayerPrefs.SetString("TPile"+i+"Card"+(c+1)+"IV", tablePile[i].getCardList()[c].isVisible().ToString());
			}
		}
		for (int i = 0; i < 4; i++) {
			PlayerPrefs.SetInt("SPile"+i+"Length", suitPile[i].getCardList().Count );
			for (int c = 0; c < suitPile[i].getCardList().Count; c++){
				
				PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"HR", suitPile[i].getCardList()[c].hasRang.ToString());
				PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"HS", suitPile[i].getCardList()[c].hasSuit.ToString());
				
				PlayerPrefs.SetString("SPile"+i+"Card"+(c+1)+"IV", suitPile[i].getCardList()[c].isVisible().ToString());
			}
		}
		
		PlayerPrefs.SetInt("WPileLength", wastePile.getCardList().Count );
		for (int c = 0; c < wastePile.getCardList().Count; c++){
			
			PlayerPrefs.SetString("WPileCard"+c+"HR", wastePile.getCardList()[c].hasRang.ToString());
			PlayerPrefs.SetString("WPileCard"+c+"HS", wastePile.getCardList()[c].hasSuit.ToString());
			PlayerPrefs.SetString("WPileCard"+c+"IV", wastePile.getCardList()[c].isVisible().ToString());
		}
		
		PlayerPrefs.SetInt("DPileLength", deckPile.getCardList().Count );
		for (int c = 0; c < deckPile.getCardList().Count; c++){
			
			PlayerPrefs.SetString("DPileCard"+c+"HR", deckPile.getCardList()[c].hasRang.ToString());
			PlayerPrefs.SetString("DPileCard"+c+"HS", deckPile.getCardList()[c].hasSuit.ToString());
			
			PlayerPrefs.SetString("DPileCard"+c+"IV", deckPile.getCardList()[c].isVisible().ToString());			
		}

		print("listsourcepile length = "+ ListSourcePile.Count);
		
		for (int c = 0; c < ListSourcePile.Count; c++){
			if (ListSourcePile[c].getPileName().Contains ("Table")){
				print(" listsourcepile de "+ c + " : "+ListSourcePile[c].getPileName().Substring(9,1));
				PlayerPrefs.SetInt("SPileList"+c, int.Parse(ListSourcePile[c].getPileName().Substring(9,1))
				               );
			}
			else if (ListSourcePile[c].getPileName().Contains ("Waste")){
				
				PlayerPrefs.SetInt("SPileList"+c, 10);
			}
			else if (ListSourcePile[c].getPileName().Contains ("Draw")){
				
				PlayerPrefs.SetInt("SPileList"+c, 11);
			}
			else if (ListSourcePile[c].getPileName().Contains ("Diamond")){
				
				PlayerPrefs.SetInt("SPileList"+c, 12);
			}
			else if (ListSourcePile[c].getPileName().Contains ("Heart")){
				
				PlayerPrefs.SetInt("SPileList"+c, 13);
			}
			else if (ListSourcePile[c].getPileName().Contains ("Spade")){
				
				PlayerPrefs.SetInt("SPileList"+c, 14);
			}
			else if (ListSourcePile[c].getPileName().Contains ("Club")){
				
				PlayerPrefs.SetInt("SPileList"+c, 15);
			}
		}

		print("listhitpile length = "+ ListHitPile.Count);
		
		for (int c = 0; c < ListHitPile.Count; c++){
			if (ListHitPile[c].getPileName().Contains ("Table")){
				print(" listhitepile de "+ c + " : "+ListHitPile[c].getPileName().Substring(9,1));
				PlayerPrefs.SetInt("HPileList"+c, int.Parse(ListHitPile[c].getPileName().Substring(9,1))
				               );
			}
			else if (ListHitPile[c].getPileName().Contains ("Waste")){
				
				PlayerPrefs.SetInt("HPileList"+c, 10);
			}
			else if (ListHitPile[c].getPileName().Contains ("Draw")){
				
				PlayerPrefs.SetInt("HPileList"+c, 11);
			}
			else if (ListHitPile[c].getPileName().Contains ("Diamond")){
				
				PlayerPrefs.SetInt("HPileList"+c, 12);
			}
			else if (ListHitPile[c].getPileName().Contains ("Heart")){
				
				PlayerPrefs.SetInt("HPileList"+c, 13);
			}
			else if (ListHitPile[c].getPileName().Contains ("Spade")){
				
				PlayerPrefs.SetInt("HPileList"+c, 14);
			}
			else if (ListHitPile[c].getPileName().Contains ("Club")){
				
				PlayerPrefs.SetInt("HPileList"+c, 15);
			}
			
		}


		PlayerPrefs.SetInt("SPLLength", ListSourcePile.Count);
		PlayerPrefs.SetInt("HPLLength", ListHitPile.Count);
		PlayerPrefs.SetInt("Idxshot", idxshot);
		PlayerPrefs.SetInt("LCardLength", ListCard.Count);
		for (int c = 0; c < ListCard.Count; c++){
			PlayerPrefs.SetString("LCard"+c, ListCard[c].name);
		}

		PlayerPrefs.SetInt("LCFLLength", hasfliped.Count);
		for (int c = 0; c < ListCard.Count; c++){
			PlayerPrefs.SetString("LCARDFL"+c, hasfliped[c].ToString());			
		}


		PlayerPrefs.SetInt("IdxShot", idxshot);
		PlayerPrefs.SetInt("NBMoves", gameState == GameState.gamewon ? 0 : moves);
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetInt("Time", actualTime);
		
		PlayerPrefs.Save();
		#endregion
		SaveSetup (setupGamePath);
	}

	/// <summary>
	/// Saves only when the app goes to the background (pauseStatus true), using the same layout as
	/// on quit.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus) {
			nbparties += 1;
			PlayerPrefs.SetInt ("nbparties", nbparties);
			reset_autosave();
			#region "enregistreman" du storyboard
			//Deck taille
			for (int i = 0; i < 7; i++) {
				PlayerPrefs.SetInt ("TPile" + i + "Length", tablePile [i].getCardList ().Count);
				for (int c = 0; c < tablePile [i].getCardList ().Count; c++) {
					PlayerPrefs.SetString ("TPile" + i + "Card" + (c + 1) + "HR", tablePile [i].getCardList () [c].hasRang.ToString ());
					PlayerPrefs.SetString ("TPile" + i + "Card" + (c + 1) + "HS", tablePile [i].getCardList () [c].hasSuit.ToString ());
					PlayerPrefs.SetString ("TPile" + i + "Card" + (c + 1) + "IV", tablePile [i].getCardList () [c].isVisible ().ToString ());
				}
			}
			for (int i = 0; i < 4; i++) {
				PlayerPrefs.SetInt ("SPile" + i + "Length", suitPile [i].getCardList ().Count);
				for (int c = 0; c < suitPile [i].getCardList ().Count; c++) {
				
					PlayerPrefs.SetString ("SPile" + i + "Card" + (c + 1) + "HR", suitPile [i].getCardList () [c].hasRang.ToString ());
					PlayerPrefs.SetString ("SPile" + i + "Card" + (c + 1) + "HS", suitPile [i].getCardList () [c].hasSuit.ToString ());
				
					PlayerPrefs.SetString ("SPile" + i + "Card" + (c + 1) + "IV", suitPile [i].getCardList () [c].isVisible ().ToString ());
				}
			}
		
			PlayerPrefs.SetInt ("WPileLength", wastePile.getCardList ().Count);
			for (int c = 0; c < wastePile.getCardList ().Count; c++) {
			
				PlayerPrefs.SetString ("WPileCard" + c + "HR", wastePile.getCardList () [c].hasRang.ToString ());
				PlayerPrefs.SetString ("WPileCard" + c + "HS", wastePile.getCardList () [c].hasSuit.ToString ());
				PlayerPrefs.SetString ("WPileCard" + c + "IV", wastePile.getCardList () [c].isVisible ().ToString ());
			}
		
			PlayerPrefs.SetInt ("DPileLength", deckPile.getCardList ().Count);
			for (int c = 0; c < deckPile.getCardList ().Count; c++) {
			
				PlayerPrefs.SetString ("DPileCard" + c + "HR", deckPile.getCardList () [c].hasRang.ToString ());
				PlayerPrefs.SetString ("DPileCard" + c + "HS", deckPile.getCardList () [c].hasSuit.ToString ());
			
				PlayerPrefs.SetString ("DPileCard" + c + "IV", deckPile.getCardList () [c].isVisible ().ToString ());			
			}
		
			print ("listsourcepile length = " + ListSourcePile.Count);
		
			for (int c = 0; c < ListSourcePile.Count; c++) {
				if (ListSourcePile [c].getPileName ().Contains ("Table")) {
					print (" listsourcepile de " + c + " : " + ListSourcePile [c].getPileName ().Substring (9, 1));
					PlayerPrefs.SetInt ("SPileList" + c, int.Parse (ListSourcePile [c].getPileName ().Substring (9, 1))
					);
				} else if (ListSourcePile [c].getPileName ().Contains ("Waste")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 10);
				} else if (ListSourcePile [c].getPileName ().Contains ("Draw")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 11);
				} else if (ListSourcePile [c].getPileName ().Contains ("Diamond")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 12);
				} else if (ListSourcePile [c].getPileName ().Contains ("Heart")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 13);
				} else if (ListSourcePile [c].getPileName ().Contains ("Spade")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 14);
				} else if (ListSourcePile [c].getPileName ().Contains ("Club")) {
				
					PlayerPrefs.SetInt ("SPileList" + c, 15);
				}
			}
		
			print ("listhitpile length = " + ListHitPile.Count);
		
			for (int c = 0; c < ListHitPile.Count; c++) {
				if (ListHitPile [c].getPileName ().Contains ("Table")) {
					print (" listhitepile de " + c + " : " + ListHitPile [c].getPileName ().Substring (9, 1));
					PlayerPrefs.SetInt ("HPileList" + c, int.Parse (ListHitPile [c].getPileName ().Substring (9, 1))
					);
				} else if (ListHitPile [c].getPileName ().Contains ("Waste")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 10);
				} else if (ListHitPile [c].getPileName ().Contains ("Draw")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 11);
				} else if (ListHitPile [c].getPileName ().Contains ("Diamond")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 12);
				} else if (ListHitPile [c].getPileName ().Contains ("Heart")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 13);
				} else if (ListHitPile [c].getPileName ().Contains ("Spade")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 14);
				} else if (ListHitPile [c].getPileName ().Contains ("Club")) {
				
					PlayerPrefs.SetInt ("HPileList" + c, 15);
				}
			
			}
		
		
			PlayerPrefs.SetInt ("SPLLength", ListSourcePile.Count);
			PlayerPrefs.SetInt ("HPLLength", ListHitPile.Count);
			PlayerPrefs.SetInt ("Idxshot", idxshot);
		
			PlayerPrefs.SetInt ("LCardLength", ListCard.Count);
			for (int c = 0; c < ListCard.Count; c++) {
				PlayerPrefs.SetString ("LCard" + c, ListCard [c].name);
			}
		
			PlayerPrefs.SetInt ("LCFLLength", hasfliped.Count);
			for (int c = 0; c < ListCard.Count; c++) {
				PlayerPrefs.SetString ("LCARDFL" + c, hasfliped [c].ToString ());			
			}
		
		
			PlayerPrefs.SetInt ("IdxShot", idxshot);
			PlayerPrefs.SetInt ("NBMoves", gameState == GameState.gamewon ? 0 : moves);
			PlayerPrefs.SetInt ("Score", score);
			PlayerPrefs.SetInt ("Time", actualTime);
		
			PlayerPrefs.Save ();
			#endregion
			SaveSetup (setupGamePath);
		}
	}

	/// <summary>
	/// The request is not handled here. The current state's branch in Update handles it on the next
	/// frame.
	/// </summary>
	public void GameReset(){
		resetok = true;
	}

	/// <summary>
	/// Ignored while a deal or restore is running. After more than 30 seconds of play, a
	/// confirmation panel is shown and resetyes or resetno finish the choice.
	/// </summary>
	public void GameAvReset(){
		if (okgo == true) {
			if (actualTime > 30){
				isresetwin.SetActive(true);
			}
			else{
				GameReset();
			}
		}

	}
	public void resetyes(){
		isresetwin.SetActive(false);
		GameReset();
	}

	public void resetno(){
		isresetwin.SetActive (false);
	}

	public void autocompno(){
		isAutocomp.SetActive (false);
	}
	/// <summary>
	/// Starts four coroutines that run side by side, one per suit. Each fills its suit pile from
	/// its current height up to the king.
	/// </summary>
	public void autocompyes(){
		isAutocomp.SetActive (false);
		
		StartCoroutine(WaitForFUD(0.1f));
		StartCoroutine(WaitForFUH(0.1f));
		StartCoroutine(WaitForFUS(0.1f));
		StartCoroutine(WaitForFUC(0.1f));
	}

	/// <summary>
	/// Moves diamonds in rank order, starting above the pile's current count. For example, with 4
	/// on the pile it moves "0_5" to "0_13": 9 cards, +90 score and +9 moves. Card objects must be
	/// named "suit_rank".
	/// </summary>
	IEnumerator WaitForFUD(float waitTime){

		for (int c = (suitPile[0].count()+1); c < 14; c++) {
			GameObject cardman = GameObject.Find("0_"+c);
			// Hidden cards are turned face-up before they land on the suit pile.
			if (cardman.GetComponent<DragCard>().getCard().isVisible() == false)
				cardman.GetComponent<DragCard>().getCard().flip();
			
			cardman.transform.position = suitPile[0].gameobject.transform.position;
			suitPile[0].addCard(cardman.GetComponent<DragCard>().getCard());
			
			score += 10;
			moves += 1;

			yield return new WaitForSeconds (waitTime);

			// Each step asks for a redraw, and the win check in Update sees the pile reach 13 once
			// the last card is added.
			fireUpdate();
		}
	}
	/// <summary>
	/// Same sequence for hearts, using suit pile 1 and objects named "1_rank".
	/// </summary>
	IEnumerator WaitForFUH(float waitTime){
		
		for (int c = (suitPile[1].count()+1); c < 14; c++) {
			GameObject cardman = GameObject.Find("1_"+c);
			if (cardman.GetComponent<DragCard>().getCard().isVisible() == false)
				cardman.GetComponent<DragCard>().getCard().flip();
			
			cardman.transform.position = suitPile[1].gameobject.transform.position;
			suitPile[1].addCard(cardman.GetComponent<DragCard>().getCard());
			
			score += 10;
			moves += 1;
			
			yield return new WaitForSeconds (waitTime);
			
			fireUpdate();
		}
	}
	/// <summary>
	/// Same sequence for spades, using suit pile 2. Score and moves are added after the pause
	/// instead of before it.
	/// </summary>
	IEnumerator WaitForFUS(float waitTime){
		
		for (int c = (suitPile[2].count()+1); c < 14; c++) {
			GameObject cardman = GameObject.Find("2_"+c);
			if (cardman.GetComponent<DragCard>().getCard().isVisible() == false)
				cardman.GetComponent<DragCard>().getCard().flip();
			
			cardman.transform.position = suitPile[2].gameobject.transform.position;
			suitPile[2].addCard(cardman.GetComponent<DragCard>().getCard());
			
			yield return new WaitForSeconds (waitTime);
			
			score += 10;
			moves += 1;
			
			fireUpdate();
		}
	}
	/// <summary>
	/// Same sequence for clubs, using suit pile 3 and objects named "3_rank".
	/// </summary>
	IEnumerator WaitForFUC(float waitTime){
		
		for (int c = (suitPile[3].count()+1); c < 14; c++) {
			GameObject cardman = GameObject.Find("3_"+c);
			if (cardman.GetComponent<DragCard>().getCard().isVisible() == false)
				cardman.GetComponent<DragCard>().getCard().flip();
			
			cardman.transform.position = suitPile[3].gameobject.transform.position;
			suitPile[3].addCard(cardman.GetComponent<DragCard>().getCard());
			
			score += 10;
			moves += 1;
			
			yield return new WaitForSeconds (waitTime);
			
			fireUpdate();
		}
	}



	/// <summary>
	/// Builds the 52 cards into the deck, applies the deck face without changing deckSet, and
	/// shuffles. Then it either deals or rebuilds the saved board. A restore still finds every card
	/// in cardList, because chooseCard searches that list.
	/// </summary>
	private void initGame()
	{
		generateCards();
		setCardDeckInit ( deckSet );
		shuffleCards();

		// A nonzero move count, read from PlayerPrefs in Start, marks a saved game in progress.
		// With zero moves the saved piles are ignored and a fresh animated deal starts, so a game
		// saved before its first move is dealt again, and so is a won one, saved with zero moves.
		if (moves == 0) 
		{
			StartCoroutine (distributeCards_Man ());
		} 
		else 
		{
			distributeCards_Man_autosave();
			// A restored score past a bonus has had that bonus, so it is not added again.
			goodprem = score <= 500; greatprem = score <= 1500; fantprem = score <= 3000;
		}

		isUpdateNeccessary = true;

		//petit random sur la meteo
		weatherornot = UnityEngine.Random.Range(0, 10);
		//par defaut on vire tout ca
		Rain.SetActive (false);
		Snow.SetActive (false);
		SteamS.SetActive (false);
		SteamS1.SetActive (false);
		SteamS2.SetActive (false);
		SteamS3.SetActive (false);
		Vsteam.SetActive (false);

		weather = true;
	}

	#region resetman
	/// <summary>
	/// Runs the ad pacing check before the reset, so an ad may be scheduled for one second into the
	/// new deal.
	/// </summary>
	public void resetGamenowin()
	{

			affpub ();

		actualTime = 0;

		resetGame ();
	}


	/// <summary>
	/// Resets state, empties every pile, returns each card face-down with its scoring flag cleared
	/// to the deck, shuffles, and starts the animated deal. The undo history and idxshot are
	/// emptied inside the loop, which leaves them empty.
	/// </summary>
	public void resetGame()
	{
		gameState = GameState.playing;

		Time.timeScale = 1;
		
		isGameWon = false;

		score = 0;
		moves = 0;
		actualTime = 0;

		firstime = true;

		wastePile.Clear();
		deckPile.Clear();

		for (int i = 0; i < 7; i++) {
			tablePile[i].Clear();
		}
		for (int i = 0; i < 4; i++) {
			suitPile[i].Clear();
		}

		foreach(Card card in cardList)
		{
			ListHitPile.Clear();
			ListSourcePile.Clear();
			ListCard.Clear();
			idxshot = 0;
			hasfliped.Clear();
			card.hasScored(false);
			// flip toggles the face, so only face-up cards are flipped back down.
			if ( card.isVisible() == true )
				card.flip();
			
			deckPile.addCard( card );
		}
		shuffleCards();

		StartCoroutine (distributeCards_Man ());

		isUpdateNeccessary = true;

		//petit random sur la meteo
		weatherornot = UnityEngine.Random.Range(0, 10);
		//par defaut on vire tout ca
		Rain.SetActive (false);
		Snow.SetActive (false);
		SteamS.SetActive (false);
		SteamS1.SetActive (false);
		SteamS2.SetActive (false);
		SteamS3.SetActive (false);
		Vsteam.SetActive (false);

		weather = true;
	}
	#endregion

	/// <summary>
	/// Quits only if Escape was pressed in the same frame as this call. Quitting then runs
	/// OnApplicationQuit, which saves the board.
	/// </summary>
	public void QuitGame()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			nbparties += 1;
			
			SaveSetup (setupGamePath);
			Application.Quit();
		} 
	}

	/// <summary>
	/// Quits unconditionally after saving the XML. The board save happens in OnApplicationQuit.
	/// </summary>
	public void SalutGame()
	{
		nbparties += 1;
		
		SaveSetup (setupGamePath);
		Application.Quit();
	}

	/// <summary>
	/// Creates suits 0 to 3 with ranks 1 to 13, 52 cards in all. Each card goes both into cardList
	/// and onto the deck.
	/// </summary>
	public void generateCards()
	{
		for(int i = 0; i < 4; i ++)
		{
			for(int j = 1; j < 14; j ++ )
			{
				Card temp = new Card( i , j , this);
				cardList.Add(temp);

				deckPile.addCard( temp );
			}
		}
	}

	public void shuffleCards()
	{
		deckPile.shuffle();		
	}

	/// <summary>
	/// Instant deal: table pile i gets i+1 cards (28 in all), with only its last card flipped up.
	/// One card goes face-up to the waste, then drawCard adds cardsToDraw more. With one-card draw,
	/// 22 cards stay in the deck.
	/// </summary>
	public void distributeCards()
	{
		Card temp;

		for(int i = 0; i < 7; i ++)
		{
			for(int j = 0; j < (i + 1); j++)
			{
				temp = deckPile.getCard();
				tablePile[i].addCard( temp );
			}
			tablePile[i].lastCard().flip();
		}

		temp = deckPile.getCard();
		wastePile.addCard( temp );

		wastePile.lastCard().flip();
		drawCard( cardsToDraw );
	}

	/// <summary>
	/// Linear search matching the ToString forms of rank and suit, the same forms the save writes.
	/// Returns null when nothing matches, for example for the "null" strings written by
	/// reset_autosave.
	/// </summary>
	public Card chooseCard(string rank, string suit){
		for (int i = 0; i < cardList.Count; i++) {
			
			if (cardList[i].hasRang.ToString() == rank){
				if (cardList[i].hasSuit.ToString() == suit){
					return cardList[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Same layout as distributeCards, but it waits 0.09 s per table card, about 2.5 s for 28
	/// cards. okgo stays false and the restart button stays grey until the last card is placed.
	/// </summary>
	public IEnumerator distributeCards_Man()
	{
		Card temp;
		score = 0;
		actualTime = 0;
		okgo = false;
		restartman.GetComponent<Image>().color = Color.grey;

		GetComponents<AudioSource>()[0].Play();

		for(int i = 0; i < 7; i ++)
		{
			
			for(int j = 0; j < (i + 1); j++)
				
			{
				temp = deckPile.getCard();
				
				tablePile[i].addCard( temp );
				isUpdateNeccessary = true;

				yield return new WaitForSeconds(0.09f);
			}
			tablePile[i].lastCard().flip();
		}
		
		temp = deckPile.getCard();
		wastePile.addCard( temp );
		isUpdateNeccessary = true;
		
		wastePile.lastCard().flip();
		drawCard( cardsToDraw );
		
		okgo = true;
		restartman.GetComponent<Image>().color = Color.white;
	}

	/// <summary>
	/// Rebuilds the saved board. Table, suit and waste piles are filled first by looking up each
	/// saved card. Only then is the deck cleared and refilled from its saved entries. After that
	/// the undo history is decoded.
	/// </summary>
	public void distributeCards_Man_autosave() {
		
		print ("autosave man");
		
		okgo = false;
		restartman.GetComponent<Image>().color = Color.grey;


		#region bouttpermett
				Card temp;
				string rang;
				string suit;
				string visible;
				
				int lgmax = 0;
				
				for (int i = 0; i < 7; i++) {
					
					lgmax = PlayerPrefs.GetInt("TPile"+i+"Length");
		
					for (int c = 0; c < lgmax ; c++){
							rang = PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"HR");
							suit = PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"HS");
							visible = PlayerPrefs.GetString("TPile"+i+"Card"+(c+1)+"IV");
		
							temp = chooseCard(rang,suit);

							tablePile[i].addCard(temp);
							// Cards come straight from generateCards and are flipped once only
							// when saved as "True".
							if (visible.Equals("True")){
								tablePile[i].lastCard().flip();
							}
						}
						
				}
				
				for (int i = 0; i < 4; i++) {
					
					lgmax = PlayerPrefs.GetInt("SPile"+i+"Length");
		
					for (int c = 0; c < lgmax ; c++){



						rang = PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"HR");
						suit = PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"HS");
						visible = PlayerPrefs.GetString("SPile"+i+"Card"+(c+1)+"IV");
						
						temp = chooseCard(rang,suit);

						suitPile[i].addCard(temp);
						if (visible.Equals("True")){
							suitPile[i].lastCard().flip();
							}
					}
				}
				
		
				lgmax = PlayerPrefs.GetInt("WPileLength");

				print ("dans autosave man WastePile lenght = " + lgmax);
		
				for (int c = 0; c < lgmax ; c++){
						
						rang = PlayerPrefs.GetString("WPileCard"+c+"HR");
						suit = PlayerPrefs.GetString("WPileCard"+c+"HS");
						visible = PlayerPrefs.GetString("WPileCard"+c+"IV");
						
						temp = chooseCard(rang,suit);
						wastePile.addCard(temp);

						if (visible.Equals("True")){
				wastePile.lastCard().flip();
							}
					}
		deckPile.Clear ();
		
				lgmax = PlayerPrefs.GetInt("DPileLength");
		
				print ("dans autosave man DeckPile lenght = " + lgmax);

				for (int c = 0; c < lgmax ; c++){
			
					rang = PlayerPrefs.GetString("DPileCard"+c+"HR");
					suit = PlayerPrefs.GetString("DPileCard"+c+"HS");
					visible = PlayerPrefs.GetString("DPileCard"+c+"IV");
					
					temp = chooseCard(rang,suit);
					deckPile.addCard(temp);
					
					
					if (visible.Equals("True")){
					deckPile.lastCard().flip();
					}
				}
		
		//on recupere la hitpile et la souce pile
		
				
				#region sourcepile
			
				lgmax = PlayerPrefs.GetInt("SPLLength");
				
				print ("length de listsourcepile dans man = " + lgmax);

				for (int c = 0; c < lgmax; c++){
					print(c);
						int ixp = PlayerPrefs.GetInt ("SPileList" + c);
					// Decodes the pile numbers written at save time. Any value other than 10 to 15
					// is taken as a table number, for example 3 maps to tablePile[2].
					if (ixp == 10) {
						ListSourcePile.Add (wastePile);
					} else if (ixp == 11) {
						ListSourcePile.Add (deckPile);
					} else if (ixp == 12) {
						ListSourcePile.Add (suitPile [0]);
					} else if (ixp == 13) {
						ListSourcePile.Add (suitPile [1]);
					} else if (ixp == 14) {
						ListSourcePile.Add (suitPile [2]);
					} else if (ixp == 15) {
						ListSourcePile.Add (suitPile [3]);
					} else {
						ListSourcePile.Add (tablePile [(ixp - 1)]);
					}
				}
				#endregion
				#region hitpile
				lgmax = PlayerPrefs.GetInt("HPLLength");
				
				print ("length de listhitpile dans man = " + lgmax);

				for (int c = 0; c < lgmax; c++){
					print(c);
						int ixp = PlayerPrefs.GetInt ("HPileList" + c);
						if (ixp == 10) {
							ListHitPile.Add (wastePile);
						} else if (ixp == 11) {
							ListHitPile.Add (deckPile);
						} else if (ixp == 12) {
							ListHitPile.Add (suitPile [0]);
						} else if (ixp == 13) {
							ListHitPile.Add (suitPile [1]);
						} else if (ixp == 14) {
							ListHitPile.Add (suitPile [2]);
						} else if (ixp == 15) {
							ListHitPile.Add (suitPile [3]);
						} else {
							ListHitPile.Add (tablePile [ixp -1 ]);
						}
				}
				#endregion
				#region listcardman
				lgmax = PlayerPrefs.GetInt ("LCardLength");
				
				for (int c = 0; c < lgmax; c++) {
						// Card objects are found again by their saved GameObject name. A name not
						// present in the scene adds null.
						ListCard.Add (GameObject.Find (PlayerPrefs.GetString("LCard" + c)));
				}
				lgmax = PlayerPrefs.GetInt ("LCFLLength");
				for (int c = 0; c < lgmax; c++) {
				hasfliped.Add(PlayerPrefs.GetString("LCARDFL"+c) == "True");
				}
				#endregion
		#endregion
		
		okgo = true;
		restartman.GetComponent<Image>().color = Color.white;
	}

	/// <summary>
	/// Overwrites fixed slot ranges before a save: 13 cards per table and suit pile, 24 waste and
	/// deck slots, and 300 flip flags. Leftovers from an earlier, larger save no longer hold card
	/// values.
	/// </summary>
	private void reset_autosave()
	{
		for (int i = 0; i < 7; i++) {
			for (int j = 0; j < 13; j++) {
				PlayerPrefs.SetString ("TPile" + i + "Card" + (j + 1) + "HS", "null");
				PlayerPrefs.SetString ("TPile" + i + "Card" + (j + 1) + "HR", "null");
				PlayerPrefs.SetString ("TPile" + i + "Card" + (j + 1) + "IV", "False");
			}
		}

		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 13; j++) {
				PlayerPrefs.SetString ("SPile" + i + "Card" + (j + 1) + "HS", "null");
				PlayerPrefs.SetString ("SPile" + i + "Card" + (j + 1) + "HR", "null");
				PlayerPrefs.SetString ("SPile" + i + "Card" + (j + 1) + "IV", "False");			
			}
		}

		for (int i = 0; i < 24; i++) {
			PlayerPrefs.SetString ("WPileCard" + i + "HS", "null");
			PlayerPrefs.SetString ("WPileCard" + i + "HR", "null");
			PlayerPrefs.SetString ("WPileCard" + i + "IV", "False");	

			PlayerPrefs.SetString ("DPileCard" + i + "HS", "null");
			PlayerPrefs.SetString ("DPileCard" + i + "HR", "null");
			PlayerPrefs.SetString ("DPileCard" + i + "IV", "False");					
		}
		for (int i = 0; i < 300; i++) {
			PlayerPrefs.SetString ("LCARDFL" + i, "False");		
		}
	}


	/// <summary>
	/// Each drawn card is placed on the waste and turned face-up. When the deck runs out, the rest
	/// of the request is skipped. For example, drawing 3 with 2 left moves 2. The redraw flag is
	/// set either way.
	/// </summary>
	public void drawCard( int _cardsToDraw )
	{

		Card temp;

		for(int i = 0; i < _cardsToDraw; i ++)
		{
			temp = deckPile.getCard();
			if (temp != null)
			{
			wastePile.addCard(temp);
			wastePile.lastCard().flip();
			}
		}
		isUpdateNeccessary = true;
	}

	public void allowRedraw()
	{
		redrawAllowed = !redrawAllowed;
	}

	public bool isRedrawAllowed()
	{
		return redrawAllowed;
	}
	#region effects
	public void alloweffect()
	{
		iseffect = !iseffect;
	}
	#endregion

	/// <summary>
	/// Stores the new deck face and applies it to every card. setCardDeckInit applies a face
	/// without changing deckSet.
	/// </summary>
	public void setCardDeck( int deck )
	{
		deckSet = deck;
		foreach(Card card in cardList) { card.setDeck( deck ); }
	}

	public void setCardDeckInit( int deck )
	{
		foreach(Card card in cardList) { card.setDeck( deck ); }
	}

	public void setCardsToDraw( int amount )
	{
		cardsToDraw = amount;
	}

	// Put Waste Pile cards on top of the deck
	public void turnDeck()
	{
		// Moves cards back one at a time, turning each face-down, until the waste is empty.
		while( wastePile.count() > 0) 
		{
			Card temp = wastePile.getCard() ;
			temp.flip();

			deckPile.addCard( temp );
		}
		isUpdateNeccessary = true;
	}

	/// <summary>
	/// Any object whose name contains "Pile" is resolved to a pile through getPile. Any other
	/// object must carry a DragCard and is resolved to its card. At most one of the two outputs is
	/// set.
	/// </summary>
	public void getTargetPile( GameObject hitGameobject ,out Pile destinationPile, out Card destinationCard)
	{
		destinationCard = null;
		destinationPile = null;

		if( hitGameobject.name.IndexOf( "Pile" , 0 ) >= 0 ) 
		{ 
			destinationPile = getPile( hitGameobject ); 
		}
		else 
		{ 
			destinationCard = hitGameobject.GetComponent<DragCard>().getCard(); 
		}
	}

	// Undo process
	public void undo()
	{
		print ("List Card Count = " + ListCard.Count);
		


			// Acts on the newest entry of ListCard. An empty history does nothing. DragCard.undo
			// carries out the reversal.
			if (ListCard.Count > 0) {

				GameObject lastman;
				lastman = ListCard[ListCard.Count -1];
				print("name objcard = " + lastman.gameObject.name);
				undo (lastman);
			}

	}
	public void undo(GameObject objetcard)
	{
		objetcard.GetComponent<DragCard>().undo();
	}

	/// <summary>
	/// Exact name match only. Any other name returns null.
	/// </summary>
	public Pile getPile( GameObject hitGameobject)
	{
		if( hitGameobject.name == "PileTable1" ) { return tablePile[0]; }
		if( hitGameobject.name == "PileTable2" ) { return tablePile[1]; }
		if( hitGameobject.name == "PileTable3" ) { return tablePile[2]; }
		if( hitGameobject.name == "PileTable4" ) { return tablePile[3]; }
		if( hitGameobject.name == "PileTable5" ) { return tablePile[4]; }
		if( hitGameobject.name == "PileTable6" ) { return tablePile[5]; }
		if( hitGameobject.name == "PileTable7" ) { return tablePile[6]; }
		if( hitGameobject.name == "PileWaste" ) { return wastePile; }
		if( hitGameobject.name == "PileDraw" ) { return deckPile; }
		if( hitGameobject.name == "PileDiamond" ) { return suitPile[0]; }
		if( hitGameobject.name == "PileHeart" ) { return suitPile[1]; }
		if( hitGameobject.name == "PileSpade" ) { return suitPile[2]; }
		if( hitGameobject.name == "PileClub" ) { return suitPile[3]; }
		return null;
	}

	// Force the GUI to draw new
	public void fireUpdate()
	{
		isUpdateNeccessary = true;
	}

	/// <summary>
	/// Negative values are allowed. Update raises a score below zero back to 0 on the next frame.
	/// </summary>
	public void alterScore(int _score)
	{
		score += _score;
	}

	#region gestion option
	//gestion de l'affichage des options
	public void showOptions()
	{
		// Opening hides the medal and name objects and closes the statistics panel if it is open.
		// A second call closes through closeOptions.
		showOpt = !showOpt;
		if( showOpt ) 
		{
			medalman.SetActive (false);
			optionsDialog.SetActive (true);
			if (stat.statpressed == true)
				stat.statwinbis();
			pseudobj.SetActive (false);
			fenetre = true;
		}
		else
		{	//on close a partir de l'icone de validation du menu option
			closeOptions();
		}
		if (!GetComponents<AudioSource>()[2].isPlaying)
			GetComponents<AudioSource>()[2].Play();
	}
	//gestion de l'activation du CMmode
	public void cmActive()
	{
		// Switching mode also requests a reset, so the current deal is abandoned on the next
		// frame.
		isCMode = !isCMode;
		ovdcmactive = true;
		resetok = true;
	}
	//on close a partir de l'icone de validation du menu option
	public void closeOptions()
	{
		optionsDialog.SetActive (false);
		medalman.SetActive (true);
		fenetre = false;
		pseudobj.SetActive (true);
	}

	public void showpseudo()
	{
		myWindow.showwin = !myWindow.showwin;
	}
	
	//gestion de l'affichage des infos
	public void affinfo()
	{
		infman.SetActive (true);
		if (!GetComponents<AudioSource>()[2].isPlaying)
			GetComponents<AudioSource>()[2].Play();
	}
	#endregion

	#region Gestion du rank
	//On recupere le rang a partir du score et de l'information du nbr de parties
	int getrankman(int scoreman)
	{
		print ("on rentre dans getrankman");
		print ("total = " + total);
		print ("scoreman = " + scoreman);
		
		double retman;
		if (scoreman == 0)
		{
			retman =  total * 0.9 + UnityEngine.Random.Range(-50, 100);
		}
		else if ( ( 0 < scoreman) && (scoreman <= 1000))
		{
			retman =  total * 0.8 + UnityEngine.Random.Range(-200, 200);
		}
		else if ( ( 1000 < scoreman) && (scoreman <= 2000))
		{
			retman =  total * 0.6 + UnityEngine.Random.Range(-100, 100);
		}
		else if ( ( 2000 < scoreman) && (scoreman <= 3000))
		{
			retman =  total * 0.4 + UnityEngine.Random.Range(-50, 50);
		}
		else if ( ( 3000 < scoreman) && (scoreman <= 5000))
		{
			retman =  total * 0.3 + UnityEngine.Random.Range(-40, 40);
		}
		else if ( ( 5000 < scoreman) && (scoreman <= 7000))
		{
			retman =  total * 0.2 + UnityEngine.Random.Range(-30, 30);
		}
		else if ( ( 7000 < scoreman) && (scoreman <= 10000))
		{
			retman =  total * 0.1 + UnityEngine.Random.Range(-30, 30);
		}
		else
		{
			retman =  UnityEngine.Random.Range(1,5);
		}
		return (int)retman;
	}
	#endregion

	#region pubnative
	
	/// <summary>
	/// Creates a new interstitial and starts loading it. Start calls this, and WaitBeforePub calls
	/// it again after each show so an ad is preloaded.
	/// </summary>
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		
		Interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		
		Interstitial.LoadAd(request);
	}
	public void ShowInter(){
		
		// An ad that has not finished loading is skipped without retry.
		if (Interstitial.IsLoaded() == true) {
			
			Interstitial.Show();
			print ("Ad is Showing");
		}
		
	}
	public void affpub()
	{
		print ("affpub");
		print ("nbparties dans affpub = " + nbparties);
		
		// Pacing: after a game longer than 30 s, or once the counter passes 4, the counter
		// increments and an ad is scheduled when it exceeds 1, then reset to 0. For example,
		// counter 0 after a long game becomes 1 with no ad; the next long game makes 2 and shows
		// one.
		if (( actualTime > 30 ) || (nbparties > 4) ) {
			nbparties = nbparties + 1;
			print ("nbparties dans affpub = " + nbparties);
			if (nbparties > 1) {
				StartCoroutine(WaitBeforePub(1.0f));
				nbparties = 0;
			}
		} else {
			nbparties = nbparties + 1;
		}
	}
	#endregion

	#region options sauvegardeman

	// Save config to XML;
	private void SaveSetup(string fileName)
	{
		XmlDocument xmlDoc = new XmlDocument();
		XmlElement elmRoot = xmlDoc.CreateElement("Setup");
		xmlDoc.AppendChild(elmRoot);
		elmRoot.SetAttribute("nbrwongames", this.nbrwongames.ToString());
		elmRoot.SetAttribute("nbrwongamescm", this.nbrwongamescm.ToString());
		elmRoot.SetAttribute("moves", this.movesSave.ToString());
		elmRoot.SetAttribute("movescm", this.movesSaveCM.ToString());
		elmRoot.SetAttribute("score", this.scoreSave.ToString());
		elmRoot.SetAttribute("scorecm", this.scoreSaveCM.ToString());
		elmRoot.SetAttribute("numid", this.numid.ToString());
		elmRoot.SetAttribute("pseudoman", this.pseudoman);
		elmRoot.SetAttribute("flagdupays", this.flagdupays.ToString());	
		elmRoot.SetAttribute("env", this.envId.ToString());
		elmRoot.SetAttribute("yoman", this.deckSet.ToString());
		elmRoot.SetAttribute("toggle1", this.toggle1.isOn?"true":"false");
		elmRoot.SetAttribute("toggle2", this.toggle2.isOn?"true":"false");
		elmRoot.SetAttribute("iscm", this.isCMode?"true":"false");
		// This attribute carries the isCMode value, and LoadSetup applies it to isCMode after
		// "iscm".
		elmRoot.SetAttribute("rowcreated", this.isCMode?"true":"false");
		elmRoot.SetAttribute("effects", this.iseffect?"true":"false");
		try {
			xmlDoc.Save(fileName);
		}
		catch(Exception ) { }
	}

	// Load config from XML
	private bool LoadSetup(string fileName)
	{
		XmlDocument xmlDoc = new XmlDocument();
		// With no resolver, external DTDs and entities referenced by the file are not fetched.
		xmlDoc.XmlResolver = null;
		try {xmlDoc.Load (fileName);}
		catch {return false;}
		
		XmlElement elmRoot = (XmlElement)xmlDoc.SelectSingleNode("/Setup");
		if(elmRoot == null)
			return false;

		if (elmRoot.GetAttribute("nbrwongames") != string.Empty)
			this.nbrwongames = int.Parse(elmRoot.GetAttribute("nbrwongames"));
		
		if (elmRoot.GetAttribute("nbrwongamescm") != string.Empty)
			this.nbrwongamescm = int.Parse(elmRoot.GetAttribute("nbrwongamescm"));
		
		if (elmRoot.GetAttribute("moves") != string.Empty)
			this.movesSave = int.Parse(elmRoot.GetAttribute("moves"));
		
		if (elmRoot.GetAttribute("movescm") != string.Empty)
			this.movesSaveCM = int.Parse(elmRoot.GetAttribute("movescm"));
		
		if (elmRoot.GetAttribute("score") != string.Empty)
			this.scoreSave= int.Parse(elmRoot.GetAttribute("score"));
		
		if (elmRoot.GetAttribute("scorecm") != string.Empty)
			this.scoreSaveCM= int.Parse(elmRoot.GetAttribute("scorecm"));

		if (elmRoot.GetAttribute("env") != string.Empty)
			this.envId= int.Parse(elmRoot.GetAttribute("env"));
		
		if (elmRoot.GetAttribute("yoman") != string.Empty)
			this.deckSet= int.Parse(elmRoot.GetAttribute("yoman"));
		
		if (elmRoot.GetAttribute("numid") != string.Empty)
			this.numid= int.Parse(elmRoot.GetAttribute("numid"));
		
		if (elmRoot.GetAttribute("pseudoman") != string.Empty)
			this.pseudoman= (elmRoot.GetAttribute("pseudoman"));
		
		if (elmRoot.GetAttribute("flagdupays") != string.Empty)
			this.flagdupays= int.Parse(elmRoot.GetAttribute("flagdupays"));		
		
		if (elmRoot.GetAttribute("toggle1") != string.Empty)
			this.toggle1.isOn = (elmRoot.GetAttribute("toggle1") == "true");
		if (elmRoot.GetAttribute("toggle2") != string.Empty)
			this.toggle2.isOn = (elmRoot.GetAttribute("toggle2") == "true");
		
		if (elmRoot.GetAttribute("iscm") != string.Empty)
			this.isCMode = (elmRoot.GetAttribute("iscm") == "true");
		
		if (elmRoot.GetAttribute("rowcreated") != string.Empty)
			this.isCMode = (elmRoot.GetAttribute("rowcreated") == "true");

		if (elmRoot.GetAttribute("effects") != string.Empty)
			this.iseffect = (elmRoot.GetAttribute("effects") == "true");

		return true;
	}

	#endregion

	#region IENUMERATOR

	/// <summary>
	/// After one second, creates this player's row with zeroed results. With a name, it marks the
	/// row created and raises rankok so Update starts a rank fetch. Without one, premfois stays
	/// set.
	/// </summary>
	IEnumerator WaitBeforeCRow(float waitTime){
		
		yield return new WaitForSeconds (waitTime);			
		
		netSolitaire.createrow ("WorldResult", numid, pseudoman, flagdupays, 0, 0, 0);
		
		if (pseudoman != string.Empty) {
			rowcreated = true;
			premfois = false;
			rankok = true;
		}
		else {
			rowcreated = false;
			premfois = true;
		}
	}
	IEnumerator WaitBeforePub(float waitTime){

		yield return new WaitForSeconds (waitTime);			

			ShowInter ();
			RequestInterstitial ();
				
	}

	/// <summary>
	/// After one second, requests the total from netsolitaire. It then shows the player count with
	/// 0 to 29 added, and a rank derived from the best CM score.
	/// </summary>
	IEnumerator WaitForRank(float waitTime){

		yield return new WaitForSeconds (waitTime);
		
		netSolitaire.getTotalGD ();
		
		numplayers = total + UnityEngine.Random.Range (0, 30);
		rankuser = getrankman (scoreSaveCM);
		
		textrank.text = rankuser.ToString ();
		nplayers.text = numplayers.ToString ();

		// The flag is shown only for an index inside the flag array, so an out-of-range saved
		// value leaves the button hidden.
		if (flagdupays >= 0 && flagdupays < flagSettings.flagcountry.Length) {
			flagButton.image.sprite = flagSettings.flagcountry [flagdupays];
			flagButton.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Hides the bonus text 0.8 s after Update shows it. The two coroutines below do the same for
	/// the other bonuses.
	/// </summary>
	IEnumerator WaitForGood(float waitTime){
		
		yield return new WaitForSeconds (waitTime);
		GoodText.SetActive (false);
	}
	
	IEnumerator WaitForGreat(float waitTime){

		yield return new WaitForSeconds (waitTime);
		GreatText.SetActive (false);
	}
	
	IEnumerator WaitForFant(float waitTime){
	
		yield return new WaitForSeconds (waitTime);
		FanText.SetActive (false);
	}

	/// <summary>
	/// Shows the autocomplete prompt one second after every table pile's first card is face-up.
	/// autocompyes and autocompno close it.
	/// </summary>
	IEnumerator WaitForAC(float waitTime){

		
		yield return new WaitForSeconds (waitTime);
		isAutocomp.SetActive (true);
	}

	#endregion
}

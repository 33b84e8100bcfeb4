// The start: builds the scene on the stand-in engine, runs its frames and reads the player's
// commands on standard input, a command a line; `show` prints the screen as text. The game's own
// messages go to standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>Seconds of game time a frame.</summary>
	public const float FrameStep = 0.02f;

	public static int Main(string[] args)
	{
		int width = 1920, height = 1080;
		int screen = Array.IndexOf(args, "--screen");
		if (screen >= 0 && screen + 1 < args.Length)
		{
			string[] size = args[screen + 1].Split('x');
			width = int.Parse(size[0]);
			height = int.Parse(size[1]);
		}
		Engine.Reset(width, height);
		Scene.Build();
		Run(Console.In, Console.Out);
		return 0;
	}

	/// <summary>
	/// Runs the first frame, then each command and one frame after it (a key takes two: down, then
	/// up), until quit or the end of the input, which quits too.
	/// </summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Engine.Step(FrameStep);
		string line;
		while (Engine.running && (line = input.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				Do(words, output);
			}
			catch (Exception e)
			{
				output.WriteLine("error: " + e.Message);
			}
		}
		Engine.Quit();
	}

	private static void Do(string[] words, TextWriter output)
	{
		string command = words[0];
		string argument = words.Length > 1 ? words[1] : string.Empty;
		switch (command)
		{
			case "click":
				if (Found(argument, output))
					Engine.Click(GameObject.Find(argument));
				break;
			case "drag":
				string target = words.Length > 2 ? words[2] : string.Empty;
				if (Found(argument, output) && Found(target, output))
				{
					Engine.PointerDown(GameObject.Find(argument));
					Engine.DragTo(GameObject.Find(target));
					Engine.PointerUp(GameObject.Find(target));
				}
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(argument, out key))
				{
					output.WriteLine("no key " + argument + " (keys: " + string.Join(", ", Enum.GetNames(typeof(KeyCode))) + ")");
					return;
				}
				Engine.PressKey(key);
				Engine.Step(FrameStep);
				break;
			case "type":
				if (Found(argument, output))
					GameObject.Find(argument).GetComponent<InputField>().text = words.Length > 2 ? words[2] : string.Empty;
				break;
			case "wait":
				int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / FrameStep);
				for (int i = 1; i < frames && Engine.running; i++)
					Engine.Step(FrameStep);
				break;
			case "pause":
				Engine.Pause(true);
				return;
			case "resume":
				Engine.Pause(false);
				break;
			case "show":
				Show(output);
				return;
			case "quit":
				Engine.Quit();
				return;
			default:
				output.WriteLine("unknown command " + command + " (click, drag, key, type, wait, pause, resume, show, quit)");
				return;
		}
		if (Engine.running)
			Engine.Step(FrameStep);
	}

	private static bool Found(string name, TextWriter output)
	{
		if (GameObject.Find(name) != null)
			return true;
		output.WriteLine("nothing named " + name + " is shown");
		return false;
	}

	/// <summary>
	/// The screen as text: texts, shown panels, buttons, toggles, the layout (camera, logo, blocks
	/// with position and size, frame lines), then each pile with its cards from the bottom up (the
	/// texture each one shows) and any other drawn object.
	/// </summary>
	public static void Show(TextWriter output)
	{
		List<GameObject> shown = Engine.sceneObjects.Where(obj => obj.activeInHierarchy).ToList();
		output.WriteLine("== screen " + Screen.width + "x" + Screen.height + " ==");
		foreach (GameObject obj in shown)
		{
			string text = obj.GetComponent<Text>() != null ? obj.GetComponent<Text>().text
				: obj.GetComponent<TextMesh>() != null ? obj.GetComponent<TextMesh>().text : string.Empty;
			if (text != string.Empty)
				output.WriteLine(obj.name + ": " + text.Replace("\n", " | "));
		}
		List<string> panels = Scene.panels.Where(panel => panel.activeInHierarchy).Select(panel => panel.name).ToList();
		if (GameObject.Find("PauseTable").transform.position.z < 0f)
			panels.Add("PauseTable");
		output.WriteLine("shown: " + string.Join(", ", panels));
		output.WriteLine("buttons: " + string.Join(" ", shown.Where(obj => obj.GetComponent<Button>() != null).Select(ButtonText)));
		output.WriteLine("toggles: " + string.Join(", ", shown.Where(obj => obj.GetComponent<Toggle>() != null)
			.Select(obj => obj.name + (obj.GetComponent<Toggle>().isOn ? " on" : " off"))));
		output.WriteLine("sounds playing: " + string.Join(", ", GameObject.Find("CardGame").GetComponents<AudioSource>()
			.Select((audio, index) => audio.isPlaying ? "audio " + index : null).Where(audio => audio != null)));
		output.WriteLine("camera: " + GameObject.Find("Main Camera").GetComponent<Camera>().rect
			+ "  logo: " + GameObject.Find("Canvas/LogoTitle").GetComponent<RectTransform>().anchoredPosition);
		output.WriteLine("blocks: " + string.Join(", ", Enumerable.Range(0, 10).Select(i => "B" + i).Append("logomysoli").Select(GameObject.Find)
			.Select(block => block.name + " " + block.transform.position + " size " + block.GetComponent<RectTransform>().sizeDelta)));
		output.WriteLine("lines: " + string.Join(", ", Enumerable.Range(1, 4)
			.Select(i => "LineB" + i + " " + GameObject.Find("Canvas/LineB" + i).GetComponent<RectTransform>().anchoredPosition)));

		List<GameObject> piles = shown.Where(obj => obj.name.StartsWith("Pile")).ToList();
		List<GameObject> drawn = shown.Where(obj => obj.GetComponent<Renderer>() != null && !piles.Contains(obj)).ToList();
		foreach (GameObject pile in piles)
		{
			List<GameObject> cards = drawn.Where(card => PileUnder(card, piles) == pile).OrderByDescending(card => card.transform.position.z).ToList();
			string frame = pile.GetComponent<Renderer>() != null ? " [" + Texture(pile) + "]" : string.Empty;
			output.WriteLine(pile.name + " " + (Vector2)pile.transform.position + frame + ": " + Runs(cards.Select(Texture).ToList()));
		}
		foreach (GameObject other in drawn.Where(obj => PileUnder(obj, piles) == null))
			output.WriteLine(other.name + " " + other.transform.position + " " + Texture(other));
	}

	private static string ButtonText(GameObject obj)
	{
		Image image = obj.GetComponent<Image>();
		string look = image.sprite != null ? image.sprite.name : string.Empty;
		if (image.color.ToString() != Color.white.ToString())
			look += (look == string.Empty ? string.Empty : ",") + (image.color.ToString() == Color.grey.ToString() ? "grey" : image.color.ToString());
		return obj.name + (look == string.Empty ? string.Empty : "(" + look + ")");
	}

	/// <summary>
	/// The pile whose column holds the object: the same x, the nearest pile at or above it.
	/// </summary>
	private static GameObject PileUnder(GameObject obj, List<GameObject> piles)
	{
		Vector3 at = obj.transform.position;
		return piles.Where(pile => Math.Abs(pile.transform.position.x - at.x) < 0.01f && pile.transform.position.y >= at.y - 0.001f)
			.OrderBy(pile => pile.transform.position.y).FirstOrDefault();
	}

	/// <summary>The last two parts of the texture's path, such as Deck2/0_5 or Deck2/back.</summary>
	private static string Texture(GameObject obj)
	{
		Texture2D texture = obj.GetComponent<Renderer>().material.GetTexture("_MainTex");
		if (texture == null)
			return "none";
		string[] parts = texture.name.Split('/');
		return string.Join("/", parts.Skip(Math.Max(0, parts.Length - 2)));
	}

	/// <summary>Repeats of the same texture in a row are told once with their count.</summary>
	private static string Runs(List<string> textures)
	{
		List<string> runs = new List<string>();
		for (int i = 0; i < textures.Count; )
		{
			int count = 1;
			while (i + count < textures.Count && textures[i + count] == textures[i])
				count++;
			runs.Add(textures[i] + (count > 1 ? " x" + count : string.Empty));
			i += count;
		}
		return runs.Count == 0 ? "empty" : string.Join(" ", runs);
	}
}

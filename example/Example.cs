/*
 * Drives the game's scripts without the engine: Main runs the splash until it hands over to the
 * main menu, then feeds each remaining argument to Act. Load empties GameObject.scene, builds the
 * named scene's objects, sends Main and Start, runs one frame and prints the scene. Frame sends
 * FixedUpdate then Update and loads any scene that Application.LoadLevel asked for. Act parses an
 * action, Run turns it into a handler message or input held over several frames, and Shows prints
 * one line of the loaded scene's state. Application.loadedLevelName and touch are read throughout
 * as shared state.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It builds each scene's objects with the game's scripts on
/// them, calls Main, Start, then FixedUpdate and Update at a fixed step, loads the scene that
/// Application.LoadLevel asks for, and feeds the player's actions given as arguments.
/// </summary>
public static class Example
{
	/// <summary>
	/// Seconds per frame, so 40 frames make one second at timeScale 1; with timeScale 0.5 each
	/// frame advances 0.0125.
	/// </summary>
	public const float Step = 1f / 40;

	/// <summary>
	/// The level's bike takes the on-screen buttons instead of the keyboard.
	/// </summary>
	public static bool touch;

	public static void Main(string[] args)
	{
		// A leading "touch" selects the on-screen buttons and is skipped below so it is not taken
		// as an action.
		touch = args.FirstOrDefault() == "touch";
		Start();
		foreach (string action in args.Skip(touch ? 1 : 0))
		{
			Act(action);
		}
	}

	/// <summary>
	/// Shows the splash until it asks for the main menu, with a line each time its popups or
	/// cameras change.
	/// </summary>
	public static void Start()
	{
		Load("Splash");
		// Only the text before ';' (popups and cameras) is compared, so the bike turning each
		// frame prints no line.
		string shown = Shows().Split(';')[0];
		while (Application.loadedLevelName == "Splash")
		{
			Frame();
			string line = Shows();
			// Frame may already have loaded Main_Menu, whose Load printed its own line, so nothing
			// is printed for it here.
			if (Application.loadedLevelName == "Splash" && line.Split(';')[0] != shown)
			{
				shown = line.Split(';')[0];
				Console.WriteLine(line);
			}
		}
	}

	public static void Load(string level)
	{
		// Emptied first so Find and Send see only the new scene's objects.
		GameObject.scene.Clear();
		Application.loadedLevelName = level;
		// Cleared before building so the Frame below reloads only if the new scene's scripts call
		// LoadLevel again.
		Application.isLoadingLevel = false;
		Time.timeSinceLevelLoad = 0;
		if (level == "Splash")
		{
			Splash();
		}
		else if (level == "Main_Menu")
		{
			MainMenu();
		}
		else
		{
			// Any other name, such as "Level 1-24", gets the level scene.
			Level();
		}
		Send("Main");
		Send("Start");
		Frame();
		Console.WriteLine(Shows());
	}

	/// <summary>
	/// One frame: a physics step, then Update; the scene asked for is loaded after it.
	/// </summary>
	public static void Frame()
	{
		Time.deltaTime = Step * Time.timeScale;
		Time.timeSinceLevelLoad += Time.deltaTime;
		GameObject arrow = GameObject.Find("Arrow");
		if (arrow != null)
		{
			// Places the arrow two units above the bike before the scripts run; only level scenes
			// have an Arrow.
			arrow.transform.position = GameObject.Find("Bike").transform.position + Vector3.up * 2;
		}
		Send("FixedUpdate");
		Send("Update");
		if (Application.isLoadingLevel)
		{
			// Load runs its own Frame, so a LoadLevel made during that frame chains into a further
			// load.
			Load(Application.loadedLevelName);
		}
	}

	private static void Send(string methodName)
	{
		// Active state is read once into a snapshot before any message, so objects created, hidden
		// or cleared by a handler do not change who receives this message.
		foreach (GameObject found in GameObject.scene.Where(found => found.activeSelf).ToArray())
		{
			found.SendMessage(methodName);
		}
	}

	private static void Splash()
	{
		Splash_script splash = new GameObject("Splash").AddComponent<Splash_script>();
		splash.popup_1 = new GameObject("popup_1");
		splash.popup_2 = new GameObject("popup_2");
		splash.camera_1 = new GameObject("camera_1");
		splash.camera_2 = new GameObject("camera_2");
		// popup_2 and camera_2 start hidden, so the first line shows popup_1 and camera_1.
		splash.popup_2.SetActive(false);
		splash.camera_2.SetActive(false);
		splash.bike = new GameObject("Bike");
		splash.bike.AddComponent<SimpleTurn>();
	}

	private static void MainMenu()
	{
		GameObject analytics = new GameObject("GoogleAnalytics");
		Main_Menu menu = new GameObject("Main_Menu").AddComponent<Main_Menu>();
		menu.gameObject.AddComponent<Analytics_Main_Menu>();
		menu.abc = analytics.AddComponent<GoogleAnalyticsV3>();
		menu.Levels = new GameObject("Levels");
		menu.Levels_1 = new GameObject("Levels_1");
		menu.Levels_2 = new GameObject("Levels_2");
		menu.maincanvas = new GameObject("maincanvas");
		menu.All_info = new GameObject("All_info");
		menu.SettingMenu = new GameObject("SettingMenu");
		menu.MusicSlider = new GameObject("MusicSlider");
		menu.MusicSlider.AddComponent<Slider>();
		menu.FxSlider = new GameObject("FxSlider");
		menu.FxSlider.AddComponent<Slider>();
		menu.MainMenuMusic = menu.gameObject.AddComponent<AudioSource>();
		menu.globaldelivered = menu.gameObject.AddComponent<Text>();
		Levels_Menu levels = menu.Levels.AddComponent<Levels_Menu>();
		levels.abc = menu.abc;
		levels.Loading_game = new GameObject("Loading_game");
		for (int level = 2; level <= 24; level++)
		{
			// Fills the public fields Lock_2 to Lock_24, the same 23 names that Shows reports as
			// locked.
			typeof(Levels_Menu).GetField("Lock_" + level).SetValue(levels, new GameObject("Lock_" + level));
		}
	}

	private static void Level()
	{
		GameObject bike = new GameObject("Bike");
		bike.transform.position = new Vector3(261.56f, 0.343f, 381.45f);
		bike.AddComponent<AudioSource>();
		SantaDelivery delivery = bike.AddComponent<SantaDelivery>();
		delivery.smoke = new GameObject("smoke");
		delivery.smoke.AddComponent<ParticleSystem>();
		// Both movement scripts share the delivery's smoke object.
		if (touch)
		{
			bike.AddComponent<Bike1_Movement_Button>().smoke = delivery.smoke;
		}
		else
		{
			bike.AddComponent<Bike1_Movement_Keyboard>().smoke = delivery.smoke;
		}
		delivery.Dest_Point = new GameObject("Dest_Point");
		delivery.Kid_Object = new GameObject("Kid");
		delivery.Kid_Object.AddComponent<SphereCollider>();
		delivery.Kid_Object.AddComponent<Kid_script>().Santa = bike;
		pionter_script pointer = new GameObject("Arrow").AddComponent<pionter_script>();
		pointer.arrow = pointer.gameObject;
		pointer.destination = delivery.Dest_Point;
		MenuScript menu = new GameObject("Menu").AddComponent<MenuScript>();
		menu.abc = menu.gameObject.AddComponent<GoogleAnalyticsV3>();
		delivery.analytics = menu.abc;
	}

	/// <summary>
	/// Runs the player's action in the loaded scene and prints what the scene then shows.
	/// </summary>
	public static void Act(string action)
	{
		string level = Application.loadedLevelName;
		string[] parts = action.Split('=');
		int value = -1;
		// An action is a name or name=int; && binds tighter than ||, so Run is called only when
		// the form parses. "level=5" gives value 5, a bare name leaves -1, which Run reads as no
		// count, and "a=b=c" or "left=x" is skipped.
		if (parts.Length > 2 || parts.Length == 2 && !int.TryParse(parts[1], out value) || !Run(level, parts[0], value))
		{
			Console.WriteLine("Skipped: '" + action + "' is no action of " + level);
		}
		else if (Application.loadedLevelName == level)
		{
			Console.WriteLine(Shows());
		}
	}

	/// <summary>
	/// A button's handler, then one frame; or keys or on-screen buttons held for that many physics
	/// steps and let go. False when the action is not one of the scene's.
	/// </summary>
	private static bool Run(string level, string name, int steps)
	{
		string[] keys = name.Split('+');
		if (level == "Main_Menu" && (name == "music" || name == "fx") && steps >= 0)
		{
			// The number becomes the slider value before the handler reads it; "music=50" sets 50,
			// then sends MusicVolumeSet.
			GameObject.Find(name == "music" ? "MusicSlider" : "FxSlider").GetComponent<Slider>().value = steps;
			GameObject.Find("Main_Menu").SendMessage(name == "music" ? "MusicVolumeSet" : "FxVolumeSet");
		}
		else if (level == "Main_Menu" && name == "share" && steps < 0)
		{
			GameObject.Find("Main_Menu").SendMessage("Share");
		}
		else if (level == "Main_Menu" && name == "level" && steps >= 1 && steps <= 24)
		{
			GameObject.Find("Levels").SendMessage("Level_" + steps);
		}
		else if (level == "Level 1-24" && (name == "share" || name == "menu") && steps < 0)
		{
			GameObject.Find("Menu").SendMessage(name == "share" ? "Share" : "GotoMainMenu");
		}
		else if (level == "Level 1-24" && name == "again" && steps < 0)
		{
			GameObject.Find("Bike").SendMessage("OnLevelEnd");
		}
		else if (level == "Level 1-24" && touch && new[] { "forward", "left", "right" }.Contains(name) && steps >= 0)
		{
			GameObject bike = GameObject.Find("Bike");
			bike.SendMessage("half_click_" + name);
			Steps(steps);
			bike.SendMessage("full_click_" + name);
			return true;
		}
		else if (level == "Level 1-24" && !touch && keys.All(new[] { "up", "down", "left", "right" }.Contains) && steps >= 0)
		{
			Input.held.UnionWith(keys);
			Steps(steps);
			Input.held.Clear();
			return true;
		}
		else
		{
			return false;
		}
		// Button handlers get one frame so that a LoadLevel they call takes effect before Act
		// checks the scene.
		Frame();
		return true;
	}

	private static void Steps(int count)
	{
		for (int step = 0; step < count; step++)
		{
			Frame();
		}
	}

	/// <summary>
	/// One line of what the loaded scene shows.
	/// </summary>
	public static string Shows()
	{
		string level = Application.loadedLevelName;
		if (level == "Splash")
		{
			return level + ": shows " + Shown("popup_1", "popup_2", "camera_1", "camera_2") + "; bike" + Facing("Bike");
		}
		if (level == "Main_Menu")
		{
			// Range(2, 23) yields Lock_2 through Lock_24.
			return level + ": music " + Script_Variables.music_vol + ", fx " + Script_Variables.fx_vol + ", delivered " + Script_Variables.global_delivered + ", levels played " + Script_Variables.Levels_Played + "; locked " + Shown(Enumerable.Range(2, 23).Select(n => "Lock_" + n).ToArray());
		}
		// The level number is the counter plus one, so a counter of 0 shows level 1.
		return level + " (level " + (Script_Variables.Level_Change_Counter + 1) + "): bike" + Facing("Bike") + ", smoke " + GameObject.Find("smoke").GetComponent<ParticleSystem>().emissionRate + "; kid" + Facing("Kid") + "; arrow" + Facing("Arrow") + "; Dest_Point at " + GameObject.Find("Dest_Point").transform.position;
	}

	private static string Shown(params string[] names)
	{
		string[] shown = names.Where(name => GameObject.Find(name).activeSelf).ToArray();
		// Lists the active names in the order given, or "none" when all are hidden.
		return shown.Length == 0 ? "none" : string.Join(" ", shown);
	}

	private static string Facing(string name)
	{
		Transform found = GameObject.Find(name).transform;
		// Forward and up are the object's local axes turned by its rotation, showing which way it
		// faces and leans.
		return " at " + found.position + " facing " + found.TransformDirection(Vector3.forward) + " up " + found.TransformDirection(Vector3.up);
	}
}

// Does Unity's part for the game's scripts: the build order, the scenes and prefabs that Unity's scene
// files would hold, and the user's input as typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	static readonly AudioClip Click = new AudioClip("click");
	static readonly AudioClip Music = new AudioClip("music");
	static int shown;

	public static void Main(string[] args) {
		Setup(args.Length > 0 ? args[0] : "playerprefs.txt");
		Flush();
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Run(line);
			Flush();
		}
	}

	/// <summary>
	/// Builds the game as Unity's build settings list it, starts scene 0 and runs its first frame.
	/// </summary>
	public static void Setup(string prefsPath) {
		Host.Reset(prefsPath);
		shown = 0;
		Host.AddScene("MainMenu", MainMenu);
		Host.AddScene("EnemySelect", EnemySelect);
		for (int level = 1; level <= 5; level++) {
			Host.AddScene(level.ToString(), Level);
		}
		Host.AddScene("ExitGame", () => new GameObject("ExitGameGUI").AddComponent<ExitGameGUI>());
		Host.AddScene("Help", () => new GameObject("Help").AddComponent<StartAppBackPlugin>());
		Host.AddScene("SelectLevels", SelectLevels);
		Host.AddPrefab("Prefabs/Wolf", Animal("Wolf"));
		Host.AddPrefab("Prefabs/Lion", Animal("Lion"));
		Host.Start();
		Host.Frame();
	}

	/// <summary>
	/// One command: click, key, hit and load each run two frames, so that what they lead to is drawn;
	/// hit aims after the first, when every animal made before it has started.
	/// </summary>
	public static void Run(string line) {
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		KeyCode key;
		switch (words.Length > 0 ? words[0] : "") {
		case "":
			return;
		case "wait":
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Say("wait takes seconds, as in: wait 5");
				return;
			}
			for (int i = (int)Math.Round(seconds / Host.Step); i > 0 && !Host.HasQuit; i--) {
				Host.Frame();
			}
			return;
		case "click":
			if (!Host.Click(arg)) {
				Say("no button " + arg + " was drawn");
			}
			break;
		case "key":
			if (!Enum.TryParse(arg, true, out key)) {
				Say("no key " + arg);
				return;
			}
			Host.Press(key);
			break;
		case "hit":
			Host.Frame();
			if (!Hit()) {
				Say("no live animal to hit");
				return;
			}
			break;
		case "load":
			Application.LoadLevel(arg);
			Host.Frame();
			break;
		case "screen":
			ShowScreen();
			return;
		default:
			Say("commands: wait S, click STYLE, key KEYCODE, hit, load SCENE, screen, quit");
			return;
		}
		if (!Host.HasQuit) {
			Host.Frame();
		}
	}

	static void MainMenu() {
		GameObject menu = new GameObject("MainMenu");
		menu.AddComponent<MainMenuGUI>().sound = Click;
		menu.AddComponent<AudioSource>();
		menu.AddComponent<AdmobInterstitial>();
		GameObject music = new GameObject("GameMusic");
		music.SetActive(false);
		AudioSource source = music.AddComponent<AudioSource>();
		source.clip = Music;
		source.playOnAwake = true;
		music.AddComponent<MusicManager>().sound = Music;
		music.AddComponent<MyUnitySingleton>();
		music.SetActive(true);
	}

	static void EnemySelect() {
		EnemySelectGUI select = new GameObject("EnemySelectGUI").AddComponent<EnemySelectGUI>();
		select.Lion = new GameObject("Lion");
		select.Wolf = new GameObject("Wolf");
	}

	static void Level() {
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(200, 0, 190);
		player.AddComponent<FPSInputController>();
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(200, 0, 240);
		spawner.AddComponent<AnimalSpawnScript>();
		GameObject progress = new GameObject("LevelProgress");
		progress.AddComponent<LevelUpgrade>();
		progress.AddComponent<LevelProgress2>();
		progress.AddComponent<ScoreGUI>();
		progress.AddComponent<TimeGUI>();
		new GameObject("LevelCompleteGUI").AddComponent<LevelComplete>();
		GameObject gui = new GameObject("GUI");
		gui.AddComponent<GameOver>();
		gui.AddComponent<PauseG>();
		gui.AddComponent<InExitGameGUI>();
		gui.AddComponent<PlayerGUIScript>();
		gui.AddComponent<UnderAttackGUI>();
	}

	static void SelectLevels() {
		GameObject levels = new GameObject("SelectLevelsGUI");
		levels.AddComponent<SelectLevelsGUI>().click = Click;
		levels.AddComponent<AudioSource>();
	}

	static GameObject Animal(string name) {
		GameObject animal = new GameObject(name);
		animal.AddComponent<Animation>();
		animal.AddComponent<EnemyBehaviour>();
		return animal;
	}

	/// <summary>
	/// The gun that fires is not in the game's code: the live animal nearest the Player gets health 1.
	/// </summary>
	static bool Hit() {
		GameObject player = GameObject.Find("Player");
		EnemyBehaviour prey = player == null ? null : Host.Objects
			.Select(g => g.GetComponent<EnemyBehaviour>())
			.Where(e => e != null && !e.isDead)
			.OrderBy(e => Vector3.Distance(e.transform.position, player.transform.position))
			.FirstOrDefault();
		if (prey == null) {
			return false;
		}
		prey.health = 1;
		return true;
	}

	static void ShowScreen() {
		Say("scene " + Host.Scene + " (index " + Application.loadedLevel + ")");
		foreach (string drawn in Host.Drawn) {
			Say("  drew " + drawn);
		}
		foreach (GameObject g in Host.Objects) {
			Animation animation = g.GetComponent<Animation>();
			Say("  object " + g.name + " " + g.transform.position + (g.activeSelf ? "" : " inactive")
				+ (animation != null && animation.playing != null ? " animation " + animation.playing : ""));
		}
	}

	static void Say(string text) {
		Flush();
		Console.WriteLine(text);
	}

	/// <summary>
	/// Prints the game's new lines; a line repeated at once is printed once with its count.
	/// </summary>
	static void Flush() {
		while (shown < Host.Lines.Count) {
			int same = 1;
			while (shown + same < Host.Lines.Count && Host.Lines[shown + same] == Host.Lines[shown]) {
				same++;
			}
			Console.WriteLine(same > 1 ? Host.Lines[shown] + " (x" + same + ")" : Host.Lines[shown]);
			shown += same;
		}
	}
}

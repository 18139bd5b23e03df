using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example builds it, with typed commands and prefs in a temporary file.
/// </summary>
public class GameTests : IDisposable {
	readonly string prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public GameTests() { Program.Setup(prefs); }

	public void Dispose() { File.Delete(prefs); }

	static void Do(params string[] commands) {
		foreach (string command in commands) {
			Program.Run(command);
		}
	}

	static int Count(string line) { return Host.Lines.Count(l => l == line); }

	static GameObject Find(string name) { return Host.Objects.First(g => g.name == name); }

	static int Animals(string name) { return Host.Objects.Count(g => g.name == name); }

	static LevelUpgrade Upgrade { get { return Find("LevelProgress").GetComponent<LevelUpgrade>(); } }

	static void Level(string level, int enemy) {
		PlayerPrefs.SetInt("Enemy", enemy);
		Do("load " + level);
	}

	// Job 1
	[Fact]
	public void MainMenuStartsHeyzapOpensTheStoreHelpAndNewGame() {
		Assert.Contains("Heyzap started: YOUR_HEYZAP_PUBLISHER_ID", Host.Lines);
		Do("click MoreGames");
		Assert.Contains(Host.Lines, l => l.StartsWith("url opened: https://play.google.com/store/apps/developer"));
		Do("click Help");
		Assert.Equal("Help", Host.Scene);
		Do("load MainMenu", "click NewGame");
		Assert.Equal("EnemySelect", Host.Scene);
	}

	// Job 2
	[Fact]
	public void MusicSwitchesAndLastsThroughSceneLoadsAsOneCopy() {
		Assert.Equal(1, Count("sound: music"));
		Do("click Music");
		Assert.Equal(1, Count("sound stopped: music"));
		Do("click MusicOff", "click NewGame", "click back");
		Assert.Equal(2, Count("sound: music"));
		Assert.Single(Host.Objects, g => g.name == "GameMusic");
	}

	// Job 3
	[Fact]
	public void ClicksAreHeardOnlyWhileSoundIsOn() {
		Do("click Sound", "click MoreGames");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, Count("sound: click"));
		Do("click SoundOff", "click NewGame");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, Count("sound: click"));
	}

	// Job 4
	[Fact]
	public void EscapeInTheMenuOpensTheExitScreen() {
		Do("key Escape");
		Assert.Equal("ExitGame", Host.Scene);
		Assert.Contains("loaded=0", File.ReadAllLines(prefs));
		Do("click no");
		Assert.Equal("MainMenu", Host.Scene);
		Do("key Escape", "key Escape");
		Assert.Equal("MainMenu", Host.Scene);
		Do("key Escape", "click yes");
		Assert.True(Host.HasQuit);
	}

	// Job 5
	[Fact]
	public void EnemySelectSwapsThePreviewsAndSavesTheChoice() {
		Do("click NewGame");
		Assert.True(Find("Lion").activeSelf);
		Assert.False(Find("Wolf").activeSelf);
		Do("click Next");
		Assert.True(Find("Wolf").activeSelf);
		Assert.False(Find("Lion").activeSelf);
		Do("click Previous", "click Play");
		Assert.Equal(2, PlayerPrefs.GetInt("Enemy"));
		Assert.Equal("1", Host.Scene);
		Do("load EnemySelect", "click back");
		Assert.Equal("MainMenu", Host.Scene);
	}

	// Job 6
	[Fact]
	public void LevelSelectOpensTheUnlockedLevels() {
		Do("load SelectLevels");
		Assert.Contains("button Level01", Host.Drawn);
		Assert.Contains("button Level02L", Host.Drawn);
		PlayerPrefs.SetInt("LevelUnlocked", 4);
		Do("load SelectLevels");
		Assert.Contains("button Level03", Host.Drawn);
		Assert.Contains("button Level04L", Host.Drawn);
		Do("click Level03");
		Assert.Equal("3", Host.Scene);
		Assert.Contains("sound: click", Host.Lines);
		Do("load SelectLevels", "click Back");
		Assert.Equal("MainMenu", Host.Scene);
	}

	// Job 7
	[Fact]
	public void TheChosenAnimalAppearsNearTheSpawnerAndAWaveSpawnsItsSize() {
		Do("click NewGame", "click Next", "click Play");
		Vector3 wolf = Find("Wolf(Clone)").transform.position;
		Assert.InRange(wolf.x, 195f, 205f);
		Assert.InRange(wolf.z, 235f, 245f);
		Do("hit");
		Vector3 point = Find("Spawner").transform.position;
		var wave = Host.Objects.Where(g => g.name == "Wolf(Clone)").Skip(1).Select(g => g.transform.position).ToList();
		Assert.Equal(2, wave.Count);
		Assert.All(wave, p => Assert.True(Math.Abs(p.x - point.x) < 1 || Math.Abs(p.z - point.z) < 1));
	}

	// Job 8
	[Fact]
	public void AnimalsRunAtThePlayerAndSevenSecondsOfAttackEndTheGame() {
		Level("1", 2);
		Do("wait 5");
		GameObject lion = Find("Lion(Clone)");
		Assert.Equal("run", lion.GetComponent<Animation>().playing);
		Assert.InRange(lion.transform.position.z, 210f, 230f);
		Do("wait 9");
		Assert.Equal("clawsAttackCombo", lion.GetComponent<Animation>().playing);
		Assert.Contains("box attackBox", Host.Drawn);
		Assert.False(GameOver.isOver);
		Do("wait 7");
		Assert.True(GameOver.isOver);
		Assert.Contains("box gOver_back \"Game Over\"", Host.Drawn);
	}

	[Fact]
	public void TheAttackWarningClearsAfterTheAttackerIsKilled() {
		Level("1", 1);
		Do("wait 14");
		Assert.Contains("box attackBox", Host.Drawn);
		Do("hit", "wait 1.1");
		Assert.DoesNotContain("box attackBox", Host.Drawn);
	}

	// Job 9
	[Fact]
	public void AKillPlaysDeathScoresAndIsGoneAfterFourSeconds() {
		Level("1", 1);
		GameObject wolf = Find("Wolf(Clone)");
		Do("hit");
		Assert.Equal("death", wolf.GetComponent<Animation>().playing);
		Assert.Contains("label Score \"SCORE: 10\"", Host.Drawn);
		Assert.Contains("label Score \"  50  \"", Host.Drawn);
		Assert.Equal(2, Upgrade.wave);
		Do("wait 3.9");
		Assert.Contains(wolf, Host.Objects);
		Do("wait 0.2");
		Assert.DoesNotContain(wolf, Host.Objects);
	}

	[Fact]
	public void WavesStartAtTheFirstAndThirdKillButNotTheSecond() {
		Level("1", 1);
		Do("hit", "hit");
		Assert.Equal(2, Upgrade.wave);
		Assert.Equal(3, Animals("Wolf(Clone)"));
		Do("hit");
		Assert.Equal(3, Upgrade.wave);
		Assert.Equal(6, Animals("Wolf(Clone)"));
	}

	// Job 10
	[Fact]
	public void TheKillTargetCompletesTheLevelAndNextUnlocksTheNextOne() {
		Level("1", 1);
		Do("hit", "hit", "wait 3");
		Assert.Contains("label LevelScore \"  " + (100 + 10 * TimeGUI.RoundedTime) + "  \"", Host.Drawn);
		Do("click Next");
		Assert.Equal("2", Host.Scene);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelUnlocked"));
	}

	[Fact]
	public void LevelTwoNeedsThreeKillsAndRestartPlaysItAgain() {
		Level("2", 1);
		Do("hit", "hit", "wait 3");
		Assert.False(LevelComplete.isComplete);
		Do("hit", "wait 3");
		Assert.True(LevelComplete.isComplete);
		Do("click restart");
		Assert.Equal(2, Count("scene loaded: 2"));
		Assert.False(LevelComplete.isComplete);
	}

	[Fact]
	public void TheLastLevelShowsNoNextAndMainMenuLeavesIt() {
		Level("5", 1);
		Do("hit", "hit", "hit", "hit", "hit", "wait 3");
		Assert.True(LevelComplete.isComplete);
		Assert.DoesNotContain("button Next", Host.Drawn);
		Do("click MainMenu");
		Assert.Equal("MainMenu", Host.Scene);
	}

	[Fact]
	public void NextBelowTheHighestUnlockedLevelKeepsIt() {
		PlayerPrefs.SetInt("LevelUnlocked", 5);
		Level("1", 1);
		Do("hit", "hit", "wait 3", "click Next");
		Assert.Equal("2", Host.Scene);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelUnlocked"));
	}

	// Job 11
	[Fact]
	public void TheTimerEndsTheGameAtZero() {
		Level("1", 1);
		Find("Player").transform.position = new Vector3(10000, 0, 10000);
		Assert.Contains("label Timer \"  60  \"", Host.Drawn);
		Do("wait 59");
		Assert.False(GameOver.isOver);
		Do("wait 1");
		Assert.True(GameOver.isOver);
	}

	// Job 12
	[Fact]
	public void GameOverShowsHeyzapOnceAndOffersRestartAndMainMenu() {
		Level("1", 1);
		Do("wait 20");
		Assert.True(GameOver.isOver);
		Assert.Equal(1, Count("ad shown: Heyzap interstitial default"));
		Do("click restart");
		Assert.False(GameOver.isOver);
		Do("wait 20", "click MainMenu");
		Assert.Equal(1, Count("ad shown: Heyzap interstitial default"));
		Assert.Contains("ad shown: Unity Ads defaultZone", Host.Lines);
		Assert.Equal("MainMenu", Host.Scene);
	}

	// Job 13
	[Fact]
	public void PauseShowsAnAdFreezesTheGameAndOffersResumeRestartAndMainMenu() {
		Level("1", 1);
		Do("wait 1", "click pause_btn");
		Assert.Contains("ad shown: Unity Ads defaultZone", Host.Lines);
		Assert.Contains("box guiBox \"Paused\"", Host.Drawn);
		Assert.False(Find("Player").GetComponent<FPSInputController>().enabled);
		Vector3 wolf = Find("Wolf(Clone)").transform.position;
		float time = TimeGUI.LevelTime;
		Do("wait 2");
		Assert.Equal(wolf, Find("Wolf(Clone)").transform.position);
		Assert.Equal(time, TimeGUI.LevelTime);
		Do("click resume");
		Assert.True(Find("Player").GetComponent<FPSInputController>().enabled);
		Do("click pause_btn", "click restart");
		Assert.Equal(2, Count("scene loaded: 1"));
		Do("click pause_btn", "click MainMenu");
		Assert.Equal("MainMenu", Host.Scene);
	}

	// Job 14
	[Fact]
	public void EscapeInALevelOpensTheQuitDialog() {
		Level("1", 1);
		Do("key Escape");
		Assert.Contains("label Quit \"Do you really want to Quit the game?\"", Host.Drawn);
		Assert.Equal(0f, Time.deltaTime);
		Do("click no", "wait 0.1");
		Assert.NotEqual(0f, Time.deltaTime);
		Do("key Escape", "click yes");
		Assert.True(Host.HasQuit);
	}

	// Job 15
	[Fact]
	public void ZoomAndFireAreDrawnOnlyWhileTheGameRuns() {
		Level("1", 1);
		Assert.Contains("button Zoom", Host.Drawn);
		Assert.Contains("button Fire", Host.Drawn);
		Do("key Escape");
		Assert.DoesNotContain("button Zoom", Host.Drawn);
		Assert.DoesNotContain("button Fire", Host.Drawn);
	}

	// Job 16
	[Fact]
	public void AdMobShowsOnceAndTheBackKeyOnHelpShowsTheExitAdThenQuits() {
		Do("wait 1");
		Assert.Equal(1, Count("ad shown: AdMob interstitial YOUR_INTERSTITIAL_AD_UNIT_ID"));
		Do("click Help", "key Escape");
		Assert.Contains("ad shown: StartApp exit ad", Host.Lines);
		Assert.False(Host.HasQuit);
		Do("key Escape");
		Assert.True(Host.HasQuit);
	}
}

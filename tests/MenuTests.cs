/*
 * Drives the title screen and the level grid from a fresh Game with no level played. It checks the
 * drawn textures and button styles, the printed URL, sound, quit and scene-load lines, and the
 * prefs file that the music and sound switches write to. A Game given an existing prefs path
 * reuses that file, and this is how settings reach a new run.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void TitleScreenDrawsItsPicturesFreezesTimeAndItsButtonsWork() {
		Game game = new Game();
		// The title freezes time. Opening the grid at 1000,470 plays the click sound and unfreezes
		// it, and 100,620 in the grid goes back to the title.
		string title = game.Do("run 1", "screen");
		Assert.Contains("DrawTexture mainscreen_bg", title);
		Assert.Contains("DrawTexture menuBG", title);
		Assert.Contains("DrawTexture title1", title);
		Assert.Contains("DrawTexture texQuit", title);
		Assert.Equal(0, Time.timeScale);
		// 1000,600 opens the developer's store page, and 700,470 opens a share link.
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=TaldaDex", game.Do("click 1000 600"));
		Assert.Contains("url: https://www.facebook.com/sharer/sharer.php?u=", game.Do("click 700 470"));
		string grid = game.Do("click 1000 470", "screen");
		Assert.Contains("sound: buttonClick", grid);
		Assert.Contains("Button styles[16]", grid);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("DrawTexture title1", grid);
		Assert.Contains("DrawTexture title1", game.Do("click 100 620", "run 0.1", "screen"));
		// On a fresh run, 700,600 quits.
		Assert.Contains("quit", new Game().Do("run 0.02", "click 700 600"));
		Assert.True(Player.quit);
	}

	[Fact]
	public void MusicAndSoundSwitchesAreSavedAtOnceAndKeptAcrossRuns() {
		Game game = new Game();
		// 1200,140 and 1100,140 switch music and sound off. Both are in the prefs file at once,
		// and the listener volume drops to 0.
		game.Do("run 0.02", "click 1200 140", "click 1100 140", "run 0.02");
		Assert.Contains("MusicOn\tFalse", File.ReadAllText(game.Prefs));
		Assert.Contains("SoundOn\tFalse", File.ReadAllText(game.Prefs));
		Assert.Equal(0, AudioListener.volume);
		// A new Game on the same file starts with both switches drawn off and plays no sound over
		// a minute in the grid.
		Game again = new Game(game.Prefs);
		string title = again.Do("run 0.02", "screen");
		Assert.Contains("Button - styles[7]", title);
		Assert.Contains("Button - styles[10]", title);
		Assert.DoesNotContain("sound:", again.Do("click 1000 470", "run 60"));
		// Switching music on again draws styles[6] and restores the volume to 1.
		Assert.Contains("Button - styles[6]", new Game(game.Prefs).Do("click 1200 140", "run 0.02", "screen"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void StartNormalisesBothPrefsSoOnlyFalseStaysFalse() {
		// Any stored value other than False becomes True at start, while False is kept.
		new Game(set: new() { ["MusicOn"] = "yes", ["SoundOn"] = "False" }).Do("run 0.02");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void TimedCuesPlayOnceEachAt69_50And30SecondsOfUnfrozenMenuTime() {
		Game game = new Game();
		// Thirty seconds on the frozen title plays only music1.
		Assert.Equal("sound: music1\n", game.Do("run 30"));
		// Once the grid unfreezes time, one music2 cue plays in the first 20 s and exactly one
		// more in the next 30 s, with no other music cues.
		string grid = game.Do("click 1000 470", "run 20");
		Assert.Contains("sound: music2", grid);
		string later = game.Do("run 30");
		Assert.Single(Regex.Matches(later, "sound: music2"));
		Assert.Equal(2, Regex.Matches(grid + later, "sound: music").Count);
	}

	[Fact]
	public void GridLocksLevelsWithoutTheirPrefAndPlaysUnlockedOnesWithTheLoadingPicture() {
		Game game = new Game(set: new() { ["level3_unlock_bool"] = "true" });
		// Only level 3 is unlocked besides level 1. Selecting locked level 2 draws styles[31] over
		// its cell at 307,130 but not over level 3's, and Play then loads nothing.
		game.Do("run 0.02", "click 1000 470", "click 400 200");
		string locked = game.Do("screen");
		Assert.Contains("Button styles[31] 307,130,205,130", locked);
		Assert.DoesNotContain("Button styles[31] 527,130", locked);
		Assert.DoesNotContain("Button styles[33]", locked);
		Assert.DoesNotContain("scene", game.Do("click 1100 620", "run 0.1"));
		// Selecting level 3 draws styles[34], and Play then shows the loading picture and loads
		// scene 3.
		Assert.Contains("Button styles[34]", game.Do("click 620 200", "screen"));
		string play = game.Do("click 1100 620", "screen");
		Assert.Contains("DrawTexture loading_tex", play);
		Assert.Contains("scene 3 loaded", play);
	}

	[Fact]
	public void PlayWithNothingSelectedLoadsLevelOneWithoutLoadingPictureAndBackClearsTheSelection() {
		Game game = new Game();
		// Selecting level 1 draws styles[32]. Going back and reopening the grid drops the
		// selection, and Play still loads scene 1, but without the loading picture.
		game.Do("run 0.02", "click 1000 470", "click 190 200");
		Assert.Contains("Button styles[32]", game.Do("screen"));
		Assert.Contains("Button styles[1]", game.Do("click 100 620", "screen"));
		string grid = game.Do("click 1000 470", "screen");
		Assert.DoesNotContain("styles[32]", grid);
		string play = game.Do("click 1100 620", "screen");
		Assert.Contains("scene 1 loaded", play);
		Assert.DoesNotContain("loading_tex", play);
	}
}

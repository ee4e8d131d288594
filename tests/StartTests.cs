/*
 * Walks the start end to end on a fresh Game: the title's play button at 928,432, the grid, and
 * level 1 with its options window. It then checks the two, one and go cues in order and a drive
 * through both gates to the clear screen, its next button and the victory object.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void TitleToGridToLevelOneDrivenThroughBothGatesShowsTheClearScreen() {
		Game game = new Game();
		Assert.Contains("Button styles[1] 928,432,320,86", game.Do("run 0.1", "screen"));
		Assert.Contains("scene 1 loaded", game.Do("click 1000 470", "click 1100 620", "run 0.1"));
		Assert.Contains("Button styles[9]", game.Do("screen"));
		string countdown = game.Do("click 800 300", "run 3.1");
		Assert.Contains("sound: two\nsound: one\nsound: GoClip", countdown);
		Assert.Contains("sound: GoClip", countdown);
		string drive = game.Do("touch 1150 80", "run 5", "screen");
		Assert.Contains("DrawTexture clear ", drive);
		Assert.Contains("Button styles[3] 896,360,320,86", drive);
		Assert.True(Game.Obj("victory").activeSelf);
		Assert.Equal(0, CarMain1.checkpoints);
	}
}

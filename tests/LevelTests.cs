/*
 * Drives whole levels through Game.Play, which unlocks levels 2 to 10, picks the level in the grid
 * and then runs the given controls. It checks the static counters, saved prefs, drawn screen and
 * scene loads that follow. On-screen pictures are reached by coordinates: the touch at 1180,90
 * accelerates, 1010,90 brakes and then reverses, and 90,90 steers left. Each Game first resets the
 * game's statics, so a setup action can plant values that the level start then keeps or
 * overwrites.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void LevelOneStartsItsTableAndTheOptionsWindowPausesUntilTiltIsPicked() {
		// Setup runs after the statics reset and before scene 0, so these values are in place when
		// level 1 starts; the asserts below show level 1 zeroing both score and checkpointcount.
		// The controls only run time, which leaves the options window up.
		Game game = Game.Play(1, controls: "run 1", setup: () => (CarMain1.score, clear1.checkpointcount) = (70, 1));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("DrawTexture option_tex", game.Do("screen"));
		Assert.Equal((2, 18f, 0, 0), (CarMain1.checkpoints, CarMain1.time, CarMain1.score, clear1.checkpointcount));
		Assert.Equal(0, Game.Car.z);
		// The click at 400,300 picks tilt: it saves the pref, unfreezes time, and hides the left
		// and right steering pictures while acel stays.
		game.Do("click 400 300", "run 0.1");
		Assert.Equal("true", PlayerPrefs.GetString("tilt"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Obj("left").activeSelf);
		Assert.False(Game.Obj("right").activeSelf);
		Assert.True(Game.Obj("acel").activeSelf);
	}

	[Fact]
	public void LaterLevelsKeepTheScoreAndSetTheirOwnCountAndClock() {
		// Level 2 sets 4 checkpoints and 28 seconds but keeps the planted score of 70, unlike
		// level 1.
		Game.Play(2, setup: () => CarMain1.score = 70);
		Assert.Equal((4, 28f, 70), (CarMain1.checkpoints, CarMain1.time, CarMain1.score));
	}

	[Fact]
	public void CountdownShowsItsPicturesAndSwitchesTheDriversOnAtGo() {
		Game game = Game.Play(1);
		// Play has already run 0.02 s after the options click, so 1.1 s more passes the two cue
		// while the car is still switched off.
		Assert.Contains("sound: two", game.Do("run 1.1"));
		Assert.True(Game.Get<GUITexture>("Two").enabled);
		Assert.False(Game.Get<GUITexture>("Three").enabled);
		Assert.False(Game.Get<CarControl>("Sport Coupe").enabled);
		Assert.Contains("sound: one", game.Do("run 1"));
		// Exactly one GoClip line must appear in the next 0.9 s, about 3 s in; at that point the
		// player's car and all three AI drivers are switched on.
		Assert.Single(game.Do("run 0.9").Split('\n'), line => line == "sound: GoClip");
		Assert.Contains("Go 540,260,200,200", game.Do("screen"));
		Assert.True(Game.Get<CarControl>("Sport Coupe").enabled);
		Assert.All(new[] { "AI1", "AI2", "AI3" }, ai => Assert.True(Game.Get<AICarScript>(ai).enabled));
		// Another 1.1 s sets go_bool and hides the Go picture again.
		game.Do("run 1.1");
		Assert.True(Counter.go_bool);
		Assert.False(Game.Get<GUITexture>("Go").enabled);
		game = Game.Play(1);
		game.Do("run 2.7");
		// One short frame at timeScale 25 carries the countdown from 2.7 s past go in a single
		// step; the car must still end up enabled.
		Time.timeScale = 25;
		game.Do("run 0.02");
		Time.timeScale = 1;
		Assert.True(Game.Get<CarControl>("Sport Coupe").enabled);
	}

	[Fact]
	public void TouchingThePicturesDrivesSteersBrakesAndReversesTheCar() {
		Game game = Game.Play(1);
		CarControl car = Game.Get<CarControl>("Sport Coupe");
		// Three seconds reaches go. Holding accelerate for 1 s gives gear 1 and full motor, and
		// with CarControl's maxSpeed of 20 the car covers about 20 units, so z > 15 leaves room
		// for frame timing.
		game.Do("run 3", "touch 1180 90", "run 1");
		Assert.Equal((1, 1f, 0f), (car.gearInput, car.motorInput, car.brakeInput));
		Assert.True(Game.Car.z > 15);
		// Touching brake while moving first brakes, and CarControl zeroes the velocity whenever
		// brakeInput is above zero, which pins the car's z.
		game.Do("touch 1010 90", "run 0.04");
		Assert.Equal((1, 0f, 1f), (car.gearInput, car.motorInput, car.brakeInput));
		float stopped = Game.Car.z;
		// Holding brake a further second turns it into reverse, with gear -1 and full motor, so
		// the car backs up past where it stopped.
		game.Do("run 1");
		Assert.Equal((-1, 1f, 0f), (car.gearInput, car.motorInput, car.brakeInput));
		Assert.True(Game.Car.z < stopped);
		// The left steering picture sets steerInput to -1, and CarControl turns the car by
		// steerInput × turnRate each second.
		game.Do("touch 90 90", "run 0.5");
		Assert.Equal(-1, car.steerInput);
		Assert.NotEqual(0, car.transform.localEulerAngles.y);
	}

	[Fact]
	public void TiltSteersInTiltMode() {
		Game game = Game.Play(1, controls: "click 400 300");
		// In tilt mode a tilt of 0.25 gives a steer of 0.75, and a later touch on the left
		// steering picture does not replace it.
		game.Do("tilt 0.25", "run 0.1");
		Assert.Equal(0.75f, Game.Get<CarControl>("Sport Coupe").steerInput);
		game.Do("touch 90 90", "run 0.1");
		Assert.Equal(0.75f, Game.Get<CarControl>("Sport Coupe").steerInput);
	}

	[Fact]
	public void WithReverseRequiresStopTheBrakeMustBeReleasedBeforeReverse() {
		Game game = Game.Play(1);
		Game.Main.reverseRequiresStop = true;
		CarControl car = Game.Get<CarControl>("Sport Coupe");
		// With the flag set on the scene's CarMain1, holding brake for a full second after driving
		// keeps braking instead of switching to reverse.
		game.Do("run 3", "touch 1180 90", "run 1", "touch 1010 90", "run 1");
		Assert.Equal((1, 0f, 1f), (car.gearInput, car.motorInput, car.brakeInput));
		float stopped = Game.Car.z;
		// Only after a release and a fresh touch on brake does the car reverse.
		game.Do("release", "run 0.1", "touch 1010 90", "run 1");
		Assert.Equal((-1, 1f, 0f), (car.gearInput, car.motorInput, car.brakeInput));
		Assert.True(Game.Car.z < stopped);
	}

	[Fact]
	public void ClockStartsThreeSecondsInGainsBonusTimeAndTimesOutToTheMenu() {
		Game game = Game.Play(1);
		// The clock is not drawn during the first 2.9 s. At 3.2 s it shows 17 at 160,306, so it
		// counts down from 18 starting about when go fires.
		Assert.DoesNotContain("Label styles[1] \"18\"", game.Do("run 2.9", "screen"));
		Assert.Contains("Label styles[1] \"17\" 160,306", game.Do("run 0.3", "screen"));
		// Driving 1.5 s picks up the Bonus, which hides it. The clock then sits between 20 and 22,
		// above the 18 it began with, so the pickup added time.
		game.Do("touch 1180 90", "run 1.5", "release");
		Assert.False(Game.Obj("Bonus").activeSelf);
		Assert.InRange(CarMain1.time, 20f, 22f);
		// Another 22 s runs the clock out: an interstitial is requested and the timeout screen is
		// drawn with time frozen. Its button at 1050,510 loads the title scene.
		string timeout = game.Do("run 22", "screen");
		Assert.Contains("ad: interstitial", timeout);
		Assert.Contains("DrawTexture timeout_bg", timeout);
		Assert.Contains("Button styles[5] 896,576,320,86", timeout);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene 0 loaded", game.Do("click 1050 510"));
	}

	[Fact]
	public void BonusTimeStopsAfterTheTenthPickupAndTimeOutRestartReloadsTheLevel() {
		// With bonuscount already at 10 the pickup is still taken and hidden, but it adds no time,
		// so the clock stays below level 2's 28 s.
		Game game = Game.Play(2, setup: () => bonus.bonuscount = 10);
		game.Do("run 3", "touch 1180 90", "run 1.5", "release");
		Assert.False(Game.Obj("Bonus").activeSelf);
		Assert.True(CarMain1.time < 28);
		// Forty seconds runs the clock out, and the timeout button at 1050,620 reloads the same
		// level with time running.
		game.Do("run 40");
		Assert.Contains("scene 2 loaded", game.Do("click 1050 620"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ClearingALevelUnlocksTheNextAndNextLoadsIt() {
		// Level 3 is locked here, and this value wins because Play only adds unlock prefs that are
		// not already present.
		Game game = Game.Play(2, set: new Dictionary<string, string> { ["level3_unlock_bool"] = "false" });
		// Seven seconds of accelerating clears level 2, which writes level 3's unlock pref,
		// freezes time and swaps the simple biker for the animated one.
		game.Do("run 3", "touch 1180 90", "run 7", "screen");
		Assert.Equal("true", PlayerPrefs.GetString("level3_unlock_bool"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Obj("animatedbiker").activeSelf);
		Assert.False(Game.Obj("simplebiker").activeSelf);
		Assert.Contains("scene 3 loaded", game.Do("click 1050 400"));
		// On the clear screen, 1050,510 replays the same level and 1050,620 returns to the title.
		Assert.Contains("scene 3 loaded", Game.Play(3).Do("run 3", "touch 1180 90", "run 10", "click 1050 510"));
		Assert.Contains("scene 0 loaded", Game.Play(3).Do("run 3", "touch 1180 90", "run 10", "click 1050 620"));
	}

	[Fact]
	public void LevelTenClearsButUnlocksNothingAndItsNextDoesNothing() {
		Game game = Game.Play(10);
		// Sixty seconds of driving clears level 10. No level 11 pref is written, so GetString
		// returns its empty default, and the next button loads nothing.
		game.Do("run 3", "touch 1180 90", "run 60");
		Assert.Equal("true", PlayerPrefs.GetString("clear"));
		Assert.Equal("", PlayerPrefs.GetString("level11_unlock_bool"));
		Assert.DoesNotContain("scene", game.Do("click 1050 400", "run 0.1"));
	}

	[Fact]
	public void EachLevelClearsAtItsOwnGateCount() {
		for (int level = 1; level <= 10; level++) {
			Game game = Game.Play(level);
			// The loop waits for the gate named with index gates - 1 to go inactive, taking 0.02 s
			// steps.
			int gates = Scenes.GateCounts[level];
			game.Do("run 3", "touch 1180 90");
			while (Game.Obj("Gate " + (gates - 1)).activeSelf) game.Do("run 0.02");
			// The clear is not written the moment the last gate goes. It appears within the
			// following 2 s, and by then the checkpoint count is back at 0.
			Assert.Equal("false", PlayerPrefs.GetString("clear"));
			game.Do("run 2");
			Assert.Equal("true", PlayerPrefs.GetString("clear"));
			Assert.Equal(0, CarMain1.checkpoints);
		}
	}

	[Fact]
	public void Clear11ClearsAtItsFourteenthPassWithoutTouchingTheCount() {
		// clear11's own count is planted at 14. Each pass builds a fresh sign and a clear11
		// trigger at the car's position, with that sign as the trigger's checkpoint.
		Game game = Game.Play(1, setup: () => clear11.checkpointcount = 14);
		for (int pass = 1; pass <= 14; pass++) {
			Assert.Equal("false", PlayerPrefs.GetString("clear"));
			GameObject sign = Scenes.Obj("sign " + pass, 0, 0);
			Scenes.Obj("clear11 " + pass, Game.Car.x, Game.Car.z, "Untagged", 1).AddComponent<clear11>().checkpoint = sign;
			// One 0.04 s step is enough for the trigger to switch its sign off.
			game.Do("run 0.04");
			Assert.False(sign.activeSelf);
		}
		Assert.Equal("true", PlayerPrefs.GetString("clear"));
		// After 14 passes the level clears while CarMain1.checkpoints keeps level 1's starting 2.
		// The score of 140 is 14 passes × 10.
		Assert.Equal((2, 140), (CarMain1.checkpoints, CarMain1.score));
	}

	[Fact]
	public void CoinsScoreAndComeBackFifteenSecondsLater() {
		Game game = Game.Play(2);
		// Driving 1.3 s collects Coin 1 for 10 points.
		game.Do("run 3", "touch 1180 90", "run 1.3", "release");
		Assert.False(Game.Obj("Coin 1").activeSelf);
		Assert.Equal(10, CarMain1.score);
		// Coin 1 is still hidden 13.8 s later and back after 1.4 s more, about 15 s after the
		// pickup.
		game.Do("run 13.8");
		Assert.False(Game.Obj("Coin 1").activeSelf);
		game.Do("run 1.4");
		Assert.True(Game.Obj("Coin 1").activeSelf);
	}

	[Fact]
	public void ScoreMilestonesFireOnceEachSettingOrAddingSpareLivesAndShowMajic() {
		Game game = Game.Play(1);
		// The score is planted during the countdown. A score of 50 gives one spare life in
		// crashed_count and shows majic.
		CarMain1.score = 50;
		game.Do("run 0.1");
		Assert.Equal(1, CarMain1.crashed_count);
		Assert.True(Game.Obj("majic").activeSelf);
		// Reaching 100 leaves the count at 1.
		CarMain1.score = 100;
		game.Do("run 0.1");
		Assert.Equal(1, CarMain1.crashed_count);
		// After the count is reset, returning to 50 does not fire again, because each milestone
		// fires once per run.
		CarMain1.crashed_count = 0;
		CarMain1.score = 50;
		game.Do("run 0.1");
		Assert.Equal(0, CarMain1.crashed_count);
		// The 550, 600 and 650 milestones each add one spare life, giving 3 from 0.
		foreach (int milestone in new[] { 550, 600, 650 }) {
			CarMain1.score = milestone;
			game.Do("run 0.1");
		}
		Assert.Equal(3, CarMain1.crashed_count);
	}

	[Fact]
	public void SteeringIntoTheObstacleShowsTheGameOverScreenOrUsesASpareLife() {
		// Accelerating 2.25 s, steering left 1.5 s, then accelerating 0.5 s runs the car into the
		// obstacle. The hit[2..] slice below starts from the steering step.
		string[] hit = { "touch 1180 90", "run 2.25", "touch 90 90", "run 1.5", "touch 1180 90", "run 0.5" };
		Game game = Game.Play(1);
		game.Do("run 3");
		// With no spare life, the crash requests an interstitial and shows the crashed screen with
		// time frozen. Its button at 1050,620 reloads level 1.
		Assert.Contains("ad: interstitial", game.Do(hit));
		string over = game.Do("screen");
		Assert.Contains("DrawTexture crashed_bg", over);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene 1 loaded", game.Do("click 1050 620"));

		game = Game.Play(2);
		// On level 2, 4.25 s of driving shows majic. Braking 2 s then lets the
		// steer-and-accelerate tail reach the obstacle.
		game.Do("run 3", "touch 1180 90", "run 4.25");
		Assert.True(Game.Obj("majic").activeSelf);
		game.Do("touch 1010 90", "run 2");
		game.Do(hit[2..]);
		string spare = game.Do("screen");
		// With a spare life, the crash draws styles[13] instead of the game-over picture, hides
		// majic and keeps time running. Half a second later the crashed pref is reset and the
		// spare is spent.
		Assert.Contains("Button styles[13]", spare);
		Assert.DoesNotContain("gameover_bg", spare);
		Assert.False(Game.Obj("majic").activeSelf);
		Assert.Equal(1, Time.timeScale);
		game.Do("run 0.5");
		Assert.Equal("false", PlayerPrefs.GetString("crashed"));
		Assert.Equal(0, CarMain1.crashed_count);
		// With no spare left, the next contact shows the crashed screen.
		Assert.Contains("DrawTexture crashed_bg", game.Do("run 0.5", "touch 1010 90", "run 1", "screen"));
	}

	[Fact]
	public void PauseStopsTheClockAndResumeRestartsTheSounds() {
		Game game = Game.Play(1);
		// Four seconds in, the button at 50,100 pauses, and over the next 2 s the clock does not
		// move.
		game.Do("run 4", "click 50 100");
		float time = CarMain1.time;
		string paused = game.Do("run 2", "screen");
		Assert.Contains("DrawTexture pause_bg", paused);
		Assert.Equal(time, CarMain1.time);
		// Resume at 1050,400 restarts the sounds on Main Camera and then Sport Coupe, in that
		// order, and the clock runs down again.
		string resume = game.Do("click 1050 400");
		Assert.Contains("sound: Main Camera\nsound: Sport Coupe", resume);
		game.Do("run 1");
		Assert.True(CarMain1.time < time);
		// Escape also pauses, and the pause menu's button at 1050,510 restarts level 1.
		game.Do("key Escape", "run 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene 1 loaded", game.Do("click 1050 510"));
		// A click at 600,240 one second in, during the countdown, leads to a menu whose button at
		// 1050,620 loads the title.
		Assert.Contains("scene 0 loaded", Game.Play(1).Do("run 1", "click 600 240", "click 1050 620"));
	}

	[Fact]
	public void KeysRestartRightSwitchKickAndChangeSettingsAndCameras() {
		Game game = Game.Play(2);
		game.Do("run 3.5");
		// R reloads the current level.
		Assert.Contains("scene 2 loaded", game.Do("key R"));
		game = Game.Play(1);
		// Shift with R kicks the car once through CarDamage.DoBounce instead of restarting.
		game.Do("run 3.5", "key LeftShift R");
		Assert.Equal(1, Game.Get<CarDamage>("Sport Coupe").bounces);
		Game.Get<Rigidbody>("Sport Coupe").velocity = new Vector3(0, 0, 5);
		Game.Obj("Sport Coupe").transform.localEulerAngles = new Vector3(30, 90, 10);
		// Return rights the car: pitch and roll go to 0, yaw 90 stays, and the car is set at
		// height 1.6.
		game.Do("key Return");
		Assert.Equal(new Vector3(0, 90, 0), Game.Obj("Sport Coupe").transform.localEulerAngles);
		Assert.Equal(1.6f, Game.Car.y);
		// These keys between them give the Payload an upward velocity of 6 and switch on every
		// CarSettings flag and mode checked below.
		game.Do("key E", "key Alpha1", "key Alpha2", "key Alpha3", "key Alpha4", "key Alpha5", "key I");
		Assert.Equal(6, Game.Get<Rigidbody>("Payload").velocity.y);
		CarSettings settings = Game.Get<CarSettings>("Sport Coupe");
		Assert.Equal((true, true, true, 1, 1, true), (settings.abs, settings.tc, settings.esp, settings.tractionAxle, settings.stabilizerMode, settings.externalInput));
		// These keys between them step both camera rigs once, toggle the map, enable telemetry and
		// show help. F4 then jumps the main camera to index 3.
		game.Do("key C", "key M", "key V", "key B", "key H");
		CameraControl camera = Game.Get<CameraControl>("Main Camera");
		Assert.Equal((1, true, 1), (camera.camera, camera.map, Game.Get<CarCameras>("Sport Coupe").camera));
		Assert.True(Game.Get<CarTelemetry>("Game").Enabled);
		Assert.True(Game.Main.showHelp);
		game.Do("key F4");
		Assert.Equal(3, camera.camera);
		// PageDown moves control to Second Car. The accelerate touch now drives it forward and the
		// camera follows it, while Sport Coupe is held on full brake.
		game.Do("key PageDown", "touch 1180 90", "run 0.5");
		Assert.Equal(1f, Game.Get<CarControl>("Sport Coupe").brakeInput);
		Assert.Equal(Game.Obj("Second Car").transform, camera.Target);
		Assert.True(Game.Obj("Second Car").transform.position.z > 0);
	}
}

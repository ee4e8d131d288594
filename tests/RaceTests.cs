/*
 * Follows level 1's race against AI1, AI2 and AI3. It checks waypoint following, the place in the
 * Position text, the lap counts in LapCounter's statics, and the win and lose boxes at the finish.
 * The place rules are exercised by moving the car and writing checkpoint and lap values directly.
 */
using UnityEngine;
using Xunit;

public class RaceTests {
	[Fact]
	public void AiDriversFollowTheWayPointChainFromGo() {
		Game game = Game.Play(1);
		game.Do("run 2.8");
		// Before go, AI1 stays at its grid spot. Two seconds after, it targets WayPoint 50 near x
		// 0, and the three keep their order.
		Assert.Equal(new Vector3(-4, 0, 5), Game.Obj("AI1").transform.position);
		game.Do("run 2");
		AICarScript driver = Game.Get<AICarScript>("AI1");
		Assert.Equal("WayPoint 50", driver.activeWayPoint.name);
		Assert.InRange(Game.Obj("AI1").transform.position.x, -1f, 0f);
		Assert.True(Game.Obj("AI1").transform.position.z > Game.Obj("AI2").transform.position.z);
		Assert.True(Game.Obj("AI2").transform.position.z > Game.Obj("AI3").transform.position.z);
	}

	[Fact]
	public void PlaceFollowsTheCheckpointsAndTheFinishShowsTheWinBox() {
		Game game = Game.Play(1);
		// The player starts at 3/3. After 3 s of driving it has two checkpoints to AI3's one and
		// shows 1/3, and 1.5 s later the win box appears, whose button at 500,400 reloads level 1.
		Assert.Contains("Position \"3/3\"", game.Do("run 3.3", "screen"));
		game.Do("touch 1180 90", "run 3");
		Assert.Equal(2, Game.Get<CarPosition>("Sport Coupe").CurrentChkPoint);
		Assert.Equal(1, Game.Get<AI3Position>("AI3").CurrentChkPoint);
		Assert.Contains("Position \"1/3\"", game.Do("screen"));
		string win = game.Do("run 1.5", "screen");
		Assert.Contains("Box CarPositionWIN", win);
		Assert.Contains("scene 1 loaded", game.Do("click 500 400"));
	}

	[Fact]
	public void LapCounterCountsAiLapsAndReachingTheFinishBehindShowsTheLoseBox() {
		Game game = Game.Play(1);
		// Ten idle seconds let AI1 and AI2 finish a lap and AI3 begin its first.
		game.Do("run 10");
		Assert.Equal((1, 1, 0), (LapCounter.AI1Laps, LapCounter.AI2Laps, LapCounter.CarLaps));
		Assert.Equal(1, Game.Get<AI3Position>("AI3").CurrentLap);
		// The player then reaches the finish last: it shows 3/3 and the lose box with time frozen,
		// and 830,400 loads the title.
		string lose = game.Do("touch 1180 90", "run 4", "screen");
		Assert.Contains("Position \"3/3\"", lose);
		Assert.Contains("Box CarPositionLOSE", lose);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene 0 loaded", game.Do("click 830 400"));
	}

	[Fact]
	public void PlaceCountsAheadOnCheckpointTiesOnDistanceAndALapAhead() {
		Game game = Game.Play(1, controls: "run 0.02");
		GUIText place = Game.Get<GUIText>("Position");
		Game.Obj("Sport Coupe").transform.position = new Vector3(-4, 0, 5);
		// Prefixing Do's output also checks that the step printed nothing. On equal checkpoints,
		// AI1's exact spot counts as ahead and 0.1 units behind gives 3/3. One more checkpoint
		// gives 1/3, an AI lap costs a place, and two car laps win it back.
		Assert.Equal("1/3", game.Do("run 0.02") + place.text);
		Game.Obj("Sport Coupe").transform.position = new Vector3(-4, 0, 4.9f);
		game.Do("run 0.02");
		Assert.Equal("3/3", place.text);
		Game.Get<CarPosition>("Sport Coupe").CurrentChkPoint = 1;
		game.Do("run 0.02");
		Assert.Equal("1/3", place.text);
		LapCounter.AI1Laps = 1;
		game.Do("run 0.02");
		Assert.Equal("2/3", place.text);
		LapCounter.CarLaps = 2;
		game.Do("run 0.02");
		Assert.Equal("1/3", place.text);
	}
}

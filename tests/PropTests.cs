/*
 * Checks level 1's scene props as time advances. Movers and a destroy timer wait while the options
 * window keeps time frozen, and trigger areas switch objects on when the player's car drives
 * through. Lights change intensity, and the rider and the brake controls react.
 */
using UnityEngine;
using Xunit;

public class PropTests {
	[Fact]
	public void MoversStandStillWhileTimeIsFrozenAndMoveAsTheirCommentsSayOnScaledTime() {
		// The controls only run 0.02 s, so the options window stays up and time stays frozen
		// through the next second.
		Game game = Game.Play(1, controls: "run 0.02");
		string[] movers = { "movement", "movement1", "movement2", "movement3", "BackwardQuickMover", "ForwardFastMover", "SidewaysMover", "PeriodicMover", "MoveAndSpin" };
		Vector3[] start = System.Array.ConvertAll(movers, m => Game.Obj(m).transform.position);
		game.Do("run 1");
		for (int i = 0; i < movers.Length; i++) Assert.Equal(start[i], Game.Obj(movers[i]).transform.position);
		// Closing the window with 800,300 unfreezes time, and 1 s later the first eight movers
		// have shifted by the listed x and z, within 0.1. MoveAndSpin, the ninth, is checked by
		// distance below.
		game.Do("click 800 300", "run 1");
		(float x, float z)[] moved = { (0, -1), (0, -5), (0, -12), (0, -1), (0, -10), (0, 20), (10, 0), (0, 2) };
		for (int i = 0; i < moved.Length; i++) {
			Vector3 delta = Game.Obj(movers[i]).transform.position - start[i];
			Assert.Equal(moved[i].x, delta.x, 0.1f);
			Assert.Equal(moved[i].z, delta.z, 0.1f);
		}
		// PeriodicMover then holds still for 1.9 s and moves another 2 units in z within the next
		// 1.1 s.
		Vector3 periodic = Game.Obj("PeriodicMover").transform.position;
		game.Do("run 1.9");
		Assert.Equal(periodic, Game.Obj("PeriodicMover").transform.position);
		game.Do("run 1.1");
		Assert.Equal(periodic.z + 2, Game.Obj("PeriodicMover").transform.position.z, 0.1f);
		game.Do("run 2");
		// MoveAndSpin is 7.5 to 7.7 units from its start 4 s after unfreezing, and back within 0.2
		// of it by 10 s.
		Assert.InRange(Vector3.Distance(start[8], Game.Obj("MoveAndSpin").transform.position), 7.5f, 7.7f);
		game.Do("run 6");
		Assert.InRange(Vector3.Distance(start[8], Game.Obj("MoveAndSpin").transform.position), 0, 0.2f);
	}

	[Fact]
	public void TriggersSwitchObjectsOnAndTheBoatGoesOnlyForThePlayer() {
		Game game = Game.Play(1);
		// By 4.5 s AI1 is past z 12, yet the boat remains and nothing is activated, so the AI does
		// not set off these triggers.
		game.Do("run 4.5");
		Assert.True(Game.Obj("AI1").transform.position.z > 12);
		Assert.NotNull(GameObject.FindWithTag("boat"));
		Assert.False(Game.Obj("Activated").activeSelf);
		// 0.7 s of the player's driving removes the boat and switches on all four Activated
		// objects.
		game.Do("touch 1180 90", "run 0.7");
		Assert.Null(GameObject.FindWithTag("boat"));
		Assert.True(Game.Obj("Activated").activeSelf && Game.Obj("Activated 1").activeSelf && Game.Obj("Activated 2").activeSelf && Game.Obj("Activated 3").activeSelf);
	}

	[Fact]
	public void DestroyTimerRemovesItsObjectAfterSevenSecondsOfScaledTime() {
		// Smoke outlasts 10 s of frozen time and 6.8 s of running time, and is gone by 7.1 s.
		Game game = Game.Play(1, controls: "run 10");
		Assert.Contains("Smoke", game.Do("screen"));
		game.Do("click 800 300", "run 6.8");
		Assert.Contains("Smoke", game.Do("screen"));
		game.Do("run 0.3");
		Assert.DoesNotContain("Smoke", game.Do("screen"));
	}

	[Fact]
	public void LightsFadeAndTheFlashStaysOffForItsTimerFirst() {
		Game game = Game.Play(1);
		Light flash = Game.Get<Light>("Flash");
		// Flash starts disabled at intensity 2, turns on by 0.3 s, and fades to about 1 a second
		// later, by which time Lamp is near 0.7.
		Assert.False(flash.enabled);
		Assert.Equal(2f, flash.intensity);
		game.Do("run 0.3");
		Assert.True(flash.enabled);
		game.Do("run 1");
		Assert.Equal(1f, flash.intensity, 0.05f);
		Assert.Equal(0.7f, Game.Get<Light>("Lamp").intensity, 0.05f);
	}

	[Fact]
	public void TheRiderShownAtLevelClearPlaysWinn() {
		Game game = Game.Play(1);
		// Five seconds of driving clears level 1, which shows the animated rider playing winn.
		game.Do("run 3", "touch 1180 90", "run 5");
		Assert.True(Game.Obj("animatedbiker").activeSelf);
		Assert.Equal("winn", Game.Get<Animation>("animatedbiker").playing);
	}

	[Fact]
	public void YKeyAndTheBrakeButtonSetBrakedOnTheRootCar() {
		Game game = Game.Play(1);
		CarControleScript car = Game.Get<CarControleScript>("Sport Coupe");
		game.Do("run 0.1");
		Assert.False(car.braked);
		// Y sets braked on the car's CarControleScript, and after a reset the button at 1200,35
		// does the same.
		game.Do("key Y");
		Assert.True(car.braked);
		car.braked = false;
		game.Do("click 1200 35");
		Assert.True(car.braked);
	}
}

/*
 * The engine's part of the scenes: scene 0 is the menu (Menu22), scenes 1–10 the levels, built
 * from the game's own classes with every field a script reads wired. Art and sounds are blank
 * placeholders named after their field. A level is a straight track along +z: the gates of the
 * level's kind every 30 units, a coin before each, checkpoints CP0, CP1… between them, the
 * finish just after the last gate, an obstacle left of the track, three AI cars on a WayPoint
 * chain, and the props beside it.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds scenes directly from game classes. Player calls Build with the scene index after clearing
/// the previous scene.
/// </summary>
public static class Scenes {
	public const float Spacing = 30;
	/// <summary>
	/// The z used for the last checkpoint and the last waypoint, so neither is reached in normal
	/// play.
	/// </summary>
	public const float FarZ = 5000;
	/// <summary>
	/// Holds the gate count per scene index; index 0 is the menu and is not read. A scene above 10
	/// makes GateCounts[level] throw.
	/// </summary>
	public static readonly int[] GateCounts = { 0, 2, 4, 6, 8, 11, 14, 17, 20, 28, 38 };
	static readonly Type[] GateKinds = { null, typeof(clear1), typeof(clear2), typeof(clear3), typeof(clear4), typeof(clear5),
		typeof(clear6), typeof(clear7), typeof(clear8), typeof(clear9), typeof(clear10) };

	public static void Build(int scene) {
		if (scene == 0) Menu();
		else Level(scene);
	}

	static void Menu() {
		GameObject menu = Obj("Menu", 0, 0);
		menu.AddComponent<AudioSource>();
		Menu22 m = Wire(menu.AddComponent<Menu22>());
		// Music is a GameObject, which Wire does not fill, so it is set by hand here.
		m.Music = Obj("Music", 0, 0);
	}

	/// <summary>A skin whose custom styles are named styles[0] to styles[41].</summary>
	public static GUISkin Skin(string name) {
		// Each style is named by its index, so a recorded GUI call shows which custom style a
		// script used.
		GUISkin skin = new GUISkin { name = name, customStyles = new GUIStyle[42] };
		for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle("styles[" + i + "]");
		return skin;
	}

	/// <summary>Fills each empty public art, sound, skin and style field with a placeholder named after it.</summary>
	public static T Wire<T>(T script) {
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			// Only empty fields are filled, so anything set before Wire is kept. This is why main
			// is wired last, after its fields are assigned.
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GUISkin)) f.SetValue(script, Skin(f.Name));
			else if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle(f.Name));
			else if (typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(AnimationClip)) {
				// This relies on each such field type having a parameterless constructor.
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				art.name = f.Name;
				f.SetValue(script, art);
			}
		}
		return script;
	}

	/// <summary>
	/// Every object sits at y = 0. A positive radius adds a trigger sphere of that size.
	/// </summary>
	public static GameObject Obj(string name, float x, float z, string tag = "Untagged", float radius = 0) {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		if (radius > 0) o.AddComponent<Collider>().radius = radius;
		return o;
	}

	static GUITexture Picture(string name, float x, float y, float size, bool shown = true) {
		// Each picture gets its own object at the origin; only its pixelInset places it on screen.
		GUITexture t = Obj(name, 0, 0).AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, y, size, size);
		t.enabled = shown;
		return t;
	}

	static GameObject Hidden(string name, float x, float z) {
		GameObject o = Obj(name, x, z);
		o.SetActive(false);
		return o;
	}

	static void Level(int level) {
		int gates = GateCounts[level];
		// Puts the finish 8 units past the last gate. For example, level 1 has 2 gates at z 30 and
		// 60, so the finish is at 68.
		float finish = Spacing * gates + 8;

		// The Rigidbody lets the player car move, and it also makes the car's collider count as
		// moving in trigger tests, so the car can meet the resting triggers.
		GameObject car = Obj("Sport Coupe", 0, 0, "PlayerCar", 1.5f);
		car.AddComponent<Rigidbody>();
		CarControl control = car.AddComponent<CarControl>();
		// The car control starts disabled; Counter is given it as carScript.
		control.enabled = false;
		car.AddComponent<CarCameras>().CameraLookAtPoint = car.transform;
		car.AddComponent<CarSettings>();
		car.AddComponent<CarDamage>();
		CarPosition position = car.AddComponent<CarPosition>();
		car.AddComponent<AudioSource>();
		car.AddComponent<CarControleScript>();
		car.AddComponent<CarControleNitro>();
		GameObject brake = Obj("Brake Button", 0, 0);
		brake.transform.parent = car.transform;
		// As a child of the car, the brake button is active only while the car is.
		brake.AddComponent<TochScript>().buttonBrake = new Rect(1130, 10, 140, 50);

		GameObject second = Obj("Second Car", -12, 0);
		second.AddComponent<Rigidbody>();
		second.AddComponent<CarCameras>().CameraLookAtPoint = second.transform;
		second.AddComponent<CarSettings>();
		CarControl secondControl = second.AddComponent<CarControl>();

		GameObject camera = Obj("Main Camera", 0, -10);
		camera.AddComponent<AudioSource>();
		Obj("timer", 0, 0).AddComponent<GUIText>();

		// Checkpoints: two triggers of one name give the two exits a pass counts; the last waits far out.
		for (int k = 0; k <= gates; k++)
			for (int twin = 0; twin < 2; twin++)
				Obj("CP" + k, 0, k < gates ? Spacing * k + 15 : FarZ, "CheckPoint", 12);
		// CPk stands at z = 30k + 15, just past gate k. In level 1 there are CP0 twins at 15, CP1
		// twins at 45 and CP2 twins at FarZ. Find returns the first CP0.
		GameObject cp0 = GameObject.Find("CP0");
		position.NextCheckPoint = cp0;

		Type kind = GateKinds[level];
		for (int i = 1; i <= gates; i++) {
			GameObject sign = Obj("Gate " + i + " sign", 0, Spacing * i);
			// Sets the gate type's public checkpoint field to the sign by reflection. A gate type
			// without that field would make GetField return null and SetValue throw.
			kind.GetField("checkpoint").SetValue(Obj("Gate " + i, 0, Spacing * i, "Untagged", 3).AddComponent(kind), sign);
			// Each coin lies 10 units before its gate.
			Obj("Coin " + i, 0, Spacing * i - 10, "Untagged", 1).AddComponent<CoinPickup>();
		}
		GameObject bonusPickup = Obj("Bonus", 0, 25, "Untagged", 1);
		bonusPickup.AddComponent<bonus>().PickupObject = bonusPickup;
		// The obstacle lies 10 units left of the track, and its radius of 3 plus the car's 1.5 is
		// less than 10, so a car driving straight along x = 0 does not meet it.
		Obj("Obstacle", -10, 45, "Untagged", 3).AddComponent<obstacle>();
		LapCounter laps = Obj("Finish", 0, finish, "Lap", 3).AddComponent<LapCounter>();

		WayPoint previous = null;
		// Places waypoints every 30 units from z = 20 while z < finish + 30. For example, level 1
		// has finish 68 and a limit of 98, giving waypoints at 20, 50 and 80, then one at FarZ.
		for (float z = 20; z < finish + Spacing; z += Spacing)
			previous = Waypoint(z, previous);
		WayPoint last = Waypoint(FarZ, previous);
		// The last waypoint points at itself, so the chain ends in a loop rather than a null.
		last.next = last;

		AICarScript[] drivers = new AICarScript[3];
		float[] lanes = { -4, 4, 8 }, speeds = { 12, 11, 10 };
		for (int i = 0; i < 3; i++) {
			// Each AI car is named and tagged AI1 to AI3. They start at z = 5 in lanes −4, 4 and 8
			// with speeds 12, 11 and 10, and are disabled until enabled from elsewhere.
			GameObject ai = Obj("AI" + (i + 1), lanes[i], 5, "AI" + (i + 1), 1.5f);
			ai.AddComponent<Rigidbody>();
			drivers[i] = ai.AddComponent<AICarScript>();
			drivers[i].speed = speeds[i];
			drivers[i].enabled = false;
		}
		// No other object carries these names, so Find returns the cars just made.
		AI1Position ai1 = GameObject.Find("AI1").AddComponent<AI1Position>();
		AI2Position ai2 = GameObject.Find("AI2").AddComponent<AI2Position>();
		AI3Position ai3 = GameObject.Find("AI3").AddComponent<AI3Position>();
		// All three position trackers start aimed at the first CP0.
		ai1.Chk = ai2.Chk = ai3.Chk = cp0;

		GameObject game = Obj("Game", 0, 0);
		game.AddComponent<AudioSource>();
		game.AddComponent<CarTelemetry>();
		CaclPos_Laps place = game.AddComponent<CaclPos_Laps>();
		place.AI1Pos = ai1;
		place.AI2Pos = ai2;
		place.AI3Pos = ai3;
		place.CarPos = position;
		place.CarLap = laps;
		place.Pos = Obj("Position", 0, 0).AddComponent<GUIText>();

		Counter counter = Wire(game.AddComponent<Counter>());
		// The 200-pixel square at (540, 260) is centred on a 1280×720 screen: 540 + 100 = 640 and
		// 260 + 100 = 360. The pictures start hidden.
		counter.ThreeImage = Picture("Three", 540, 260, 200, false);
		counter.TwoImage = Picture("Two", 540, 260, 200, false);
		counter.OneImage = Picture("One", 540, 260, 200, false);
		counter.GoImage = Picture("Go", 540, 260, 200, false);
		counter.script1 = drivers[0];
		counter.script2 = drivers[1];
		counter.script3 = drivers[2];
		counter.carScript = control;

		CarMain1 main = game.AddComponent<CarMain1>();
		main.Cars = new[] { control, secondControl };
		main.MainCamera = camera.AddComponent<CameraControl>();
		main.Payload = Obj("Payload", 0, -5).AddComponent<Rigidbody>();
		main.btnLeft = Picture("left", 20, 20, 150);
		main.btnRight = Picture("right", 190, 20, 150);
		main.brakeTexture = Picture("break1", 940, 20, 150);
		main.accelerateTexture = Picture("acel", 1110, 20, 150);
		// These object fields point at the same objects as the picture fields above.
		main.left = main.btnLeft.gameObject;
		main.right = main.btnRight.gameObject;
		main.break1 = main.brakeTexture.gameObject;
		main.acel = main.accelerateTexture.gameObject;
		main.majic = Hidden("majic", 0, 0);
		// The victory marker and the animated rider wait hidden at the finish.
		main.victory = Hidden("victory", 0, finish);
		main.animatedbiker = Hidden("animatedbiker", 0, finish);
		main.animatedbiker.AddComponent<Animation>();
		Wire(main.animatedbiker.AddComponent<playani>());
		main.simplebiker = Obj("simplebiker", 0, finish);
		main.MyPosition = place;
		main.Laps = laps;
		main.AdsController = game.AddComponent<AdmobIntestritial_JavaScript>();
		Wire(main);

		Props();
	}

	static WayPoint Waypoint(float z, WayPoint previous) {
		WayPoint point = Obj("WayPoint " + z, 0, z).AddComponent<WayPoint>();
		// The first waypoint made has no previous one and becomes the start of the chain.
		if (previous) previous.next = point;
		else point.isStart = true;
		return point;
	}

	/// <summary>One of each prop: movers beside the track, triggers on it, effects around it.</summary>
	static void Props() {
		Type[] movers = { typeof(movement), typeof(movement1), typeof(movement2), typeof(movement3), typeof(BackwardQuickMover),
			typeof(ForwardFastMover), typeof(SidewaysMover), typeof(PeriodicMover), typeof(MoveAndSpin) };
		// Places one of each mover, 10 units apart starting at x = 40, away from the track.
		for (int i = 0; i < movers.Length; i++) Obj(movers[i].Name, 40 + 10 * i, 0).AddComponent(movers[i]);

		// Each activator trigger sits on the track at z = 8 or 10, and its targets start hidden to
		// its left.
		Obj("ObjectActivator", 0, 8, "Untagged", 1).AddComponent<ObjectActivator>().@object = Hidden("Activated", -20, 8);
		GameObjectActivator many = Obj("GameObjectActivator", 0, 10, "Untagged", 1).AddComponent<GameObjectActivator>();
		many.@object = Hidden("Activated 1", -20, 10);
		many.object2 = Hidden("Activated 2", -22, 10);
		many.object3 = Hidden("Activated 3", -24, 10);
		Obj("destroy", 0, 12, "Untagged", 1).AddComponent<destroy>();
		Obj("Boat", -30, 12, "boat");
		Obj("Smoke", -20, 0).AddComponent<DestroyTimerScript>();

		Lamp("Lamp");
		// Both lamps stand at the same point. Only the second has flashFlg set.
		Lamp("Flash").flashFlg = true;
	}

	static Lighting Lamp(string name) {
		GameObject lamp = Obj(name, -20, 20);
		lamp.AddComponent<Light>().intensity = 2;
		return lamp.AddComponent<Lighting>();
	}
}

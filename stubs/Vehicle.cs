/*
 * Stand-ins for the vehicle-physics package the car scripts were written for (CarControl,
 * CameraControl, CarSettings, CarCameras, CarTelemetry, CarDamage) and for the car-controller
 * scripts TochScript looks up (CarControleScript, CarControleNitro). Not the package: they hold
 * the fields and steps the game calls; an enabled CarControl drives its Rigidbody plainly.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float steerInput, motorInput, brakeInput, handbrakeInput;
	public int gearInput;
	public float maxSpeed = 20;
	public float turnRate = 60;

	/// <summary>Velocity is gear × motor input along the car's forward; any brake stops the car.</summary>
	void Update() {
		transform.Rotate(0, steerInput * turnRate * Time.deltaTime, 0);
		GetComponent<Rigidbody>().velocity = brakeInput > 0 ? Vector3.zero : transform.forward * (gearInput * motorInput * maxSpeed);
	}
}

public class CameraControl : MonoBehaviour {
	public bool showMirrors = true, enableImageEffects = true, map;
	public Transform Target, Target2;
	public int camera;
	public void Next() { camera++; }
	public void SwitchTo(int index) { camera = index; }
	public void ToggleMap() { map = !map; }
}

public class CarSettings : MonoBehaviour {
	public bool abs, tc, esp, externalInput;
	public int tractionAxle, stabilizerMode;
}

public class CarCameras : MonoBehaviour {
	public bool showFixedCams;
	public Transform CameraLookAtPoint;
	public int camera;
	public void Next() { camera++; }
}

public class CarTelemetry : MonoBehaviour {
	public bool Enabled, Curves;
	public CarControl Target;
}

public class CarDamage : MonoBehaviour {
	public int bounces;
	public void DoBounce() { bounces++; }
}

public class CarControleScript : MonoBehaviour {
	public bool braked;
}

public class CarControleNitro : MonoBehaviour { }

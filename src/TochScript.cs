/*
 * Sets the root car's braked flag to true while the Y key is held or when the on-screen Brake
 * button inside buttonBrake is clicked.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class TochScript : MonoBehaviour {

	public CarControleScript carScript;
	private CarControleNitro nitro;

	public Rect buttonBrake;
	public Rect buttonNitro;


	void Start () {

		// Looks the script up by type name on the hierarchy root, which replaces any reference
		// assigned in the inspector.
		carScript = transform.root.gameObject.GetComponent ("CarControleScript") as CarControleScript;
		nitro = transform.root.gameObject.GetComponent("CarControleNitro") as CarControleNitro;
	}
	
	void Update () {
		if (Input.GetKey (KeyCode.Y)) {
			carScript.braked = true ;
		}
	}

	void OnGUI()
	{

		if (GUI.Button (buttonBrake, "Brake"))
			carScript.braked = true;

	}
}

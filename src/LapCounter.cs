/*
 * Counts laps at the finish trigger: entries by AI1 and AI2 raise shared static totals that Start
 * resets, while the player's car only sets the lapes flag.
 */
using UnityEngine;

[System.Serializable]
public class LapCounter : MonoBehaviour {
	
	/// <summary>
	/// Static, so every LapCounter instance and any other script read the same totals.
	/// </summary>
	[System.NonSerialized]
	public static int AI1Laps;
	[System.NonSerialized]
	public static int AI2Laps;
	[System.NonSerialized]
	public static int AI3Laps;
	[System.NonSerialized]
	public static int CarLaps;
	public bool lapes = false;
	public bool AI1lapes = false;
	public bool AI2lapes = false;
	// Use this for initialization
	void Start ()
	{
		CarLaps = 0;
		AI1Laps = 0;
		AI2Laps = 0;
		AI3Laps = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter( Collider box ) {
		if(box.gameObject.tag == "PlayerCar")	{
			lapes = true;
		}
		if(box.gameObject.tag == "AI1")	{
		 	AI1Laps++;
		}
		if(box.gameObject.tag == "AI2")	{
		 	AI2Laps++;
		}
	}
}

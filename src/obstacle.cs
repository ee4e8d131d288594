/*
 * The obstacle beside the track. A PlayerCar entering it sets the "crashed" pref to "true", which
 * CarMain1 reads: a spare life is used up, or the game-over screen shows.
 */
using UnityEngine;

[System.Serializable]
public class obstacle: MonoBehaviour
{
	void OnTriggerEnter (Collider colision){

		if(colision.tag=="PlayerCar")
		{
			PlayerPrefs.SetString ("crashed", "true");
		}
	}
}

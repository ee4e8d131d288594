/*
 * When a PlayerCar-tagged collider enters, the pickup hides PickupObject and increments a counter
 * shared by all pickups.
 */
using UnityEngine;

[System.Serializable]
public class bonus: MonoBehaviour
{
	public GameObject PickupObject;
    [System.NonSerialized]
	public static int bonuscount = 0;
	void start(){}

	void OnTriggerEnter (Collider colision){

		if(colision.tag=="PlayerCar")
		{
			PickupObject.SetActive(false);
			bonuscount++;

			// Only the first ten pickups add 5 seconds to CarMain1.time; the eleventh and later
			// ones add nothing.
			if (bonuscount == 1 || bonuscount == 2 || bonuscount == 3 || bonuscount == 4
				|| bonuscount == 5 || bonuscount == 6 || bonuscount == 7 || bonuscount == 8
				|| bonuscount == 9 || bonuscount == 10) CarMain1.time += 5;
		}
	}
}

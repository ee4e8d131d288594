/*
 * Each PlayerCar entry hides both checkpoint and this object, decrements CarMain1.checkpoints and
 * adds 10 to score. Passes are counted in a static counter shared by every clear4.
 */
using UnityEngine;

[System.Serializable]
public class clear4: MonoBehaviour
{
	public GameObject checkpoint;
    [System.NonSerialized]
	public static int checkpointcount = 0;
	void start(){}

	void OnTriggerEnter (Collider colision){

		if(colision.tag=="PlayerCar")
		{
			checkpoint.SetActive(false);
			checkpointcount++;
			// Only the exact eighth pass saves "clear" as "true" and schedules generate, which
			// sets the time scale to 0 after half a second.
			if(checkpointcount==8)
            {
				print("level cleared");
				PlayerPrefs.SetString ("clear", "true");
				Invoke("generate",0.5f);


			}
			CarMain1.checkpoints --;
			CarMain1.score += 10;
			gameObject.SetActive(false);
		}
	}
	public void generate()  {
		Time.timeScale = 0;
	}
}

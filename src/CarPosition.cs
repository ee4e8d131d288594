/*
 * Tracks a car's progress around the track: each frame it measures the distance to NextCheckPoint,
 * and each exit from a CheckPoint-tagged trigger moves that target to the next checkpoint, looked
 * up by name.
 */
using UnityEngine;

[System.Serializable]
public class CarPosition : MonoBehaviour {

	public GameObject NextCheckPoint;
	public float Cardistance;
	public int TriggerCount;
	public object ChkPoint;
	public int CurrentChkPoint;
	public int CurrentLap;
	// Use this for initialization
	void Start ()
	{
		TriggerCount = 0;
		CurrentLap = 0;
		CurrentChkPoint = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Cardistance = Vector3.Distance(gameObject.transform.position,NextCheckPoint.transform.position);
	
	}
	void OnTriggerExit( Collider box ) {
		if(box.gameObject.tag == "CheckPoint")	{
			TriggerCount++;
			// Integer halving makes two exits share one target: counts 2 and 3 both give "CP1",
			// and count 4 gives "CP2".
			ChkPoint = "CP" + TriggerCount/2;
			NextCheckPoint = GameObject.Find((string)ChkPoint);
			CurrentChkPoint = TriggerCount/2;

		}
	}
}

/*
 * Links waypoints into a chain through next, which computer-driven cars follow. The waypoint
 * flagged isStart becomes the shared entry point.
 */
using UnityEngine;

[System.Serializable]
public class WayPoint : MonoBehaviour {
	
    [System.NonSerialized]
	public static WayPoint start;
	
	public WayPoint next;
	public bool isStart = false;
	
	/// <summary>
	/// The car aims at this waypoint until it is within 6 units. At 10 units away it gets this
	/// position; at 4 units it gets next's position.
	/// </summary>
	public Vector3 CalculateTargetPosition (Vector3 position) {
		return (Vector3.Distance(transform.position, position)>= 6) ? transform.position : next.transform.position;  
	}
	void Awake () {
		if (!next) {
			Debug.Log("This waypoint is not connected,you need to set the next waypoint!", this);
		}
		if (isStart) {
			// If several waypoints are flagged, the one whose Awake runs last becomes start.
			start = this;
		}
	}
	
	void OnDrawGizmos () {

		Gizmos.color = new Color(1, 0, 0, 0.3f);
		Gizmos.DrawCube(transform.position, new Vector3(5, 5, 5));
		if (next)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, next.transform.position);
		}
	}
}

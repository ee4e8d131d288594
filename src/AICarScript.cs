/*
 * Drives a computer car along the WayPoint chain: it starts at WayPoint.start, each frame asks its
 * current waypoint for the target and moves on to next once the target given is next's position,
 * then heads its car for the target at speed.
 */
using UnityEngine;

[System.Serializable]
public class AICarScript : MonoBehaviour {

	public WayPoint activeWayPoint;
	public float speed = 15;

	void Start () {
		activeWayPoint = WayPoint.start;
	}

	void Update () {
		Vector3 target = activeWayPoint.CalculateTargetPosition(transform.position);
		if (target == activeWayPoint.next.transform.position)
			activeWayPoint = activeWayPoint.next;
		GetComponent<Rigidbody>().velocity = (target - transform.position).normalized * speed;
	}
}

/*
 * Moves this object toward each waypoint in turn at a fixed speed, turning to face it, and starts
 * again at the first waypoint after the last.
 */
using UnityEngine;

public class FollowPath : MonoBehaviour {

	public Transform[] waypoints;
	
	private Transform currentWaypoint;
	
	private int currentIndex;
	
	public float moveSpeed;
	public float minDistance;
	
	public FollowPath() {
		moveSpeed = 10f;
		minDistance = 2f;
	}



	
	
	
    public virtual void Start() {
		currentWaypoint = waypoints[0];
		currentIndex = 0;
    }
	
	
	
	
    public virtual void Update() {
		MoveTowardWaypoint();
		
		if (Vector3.Distance(currentWaypoint.transform.position, transform.position) < minDistance) {
			currentIndex++;
			
			// Past the last index it wraps to 0, so with 3 waypoints the order is 0, 1, 2, 0.
			if (currentIndex > waypoints.Length - 1) {
				currentIndex = 0;
			}
			
			currentWaypoint = waypoints[currentIndex];
		}
    }
	
	
	
	
    public virtual void MoveTowardWaypoint() {
		Vector3 direction = currentWaypoint.transform.position - transform.position;
		Vector3 velocity = direction.normalized * moveSpeed * Time.deltaTime;
		transform.position=transform.position + velocity;
		// Each frame, the rotation moves part of the way toward the travel direction, by a
		// fraction of 4 times the frame time.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), (4 * Time.deltaTime));
    }
}

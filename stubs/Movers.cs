// Stands in for the waypoint-movement package: iMove walks people and hoMove drives vehicles along
// the waypoints the scene gives them, for real, at their speed, while enabled.
using UnityEngine;

public class iMove : MonoBehaviour
{
	public Transform[] waypoints;
	// Seconds to wait on arriving at each point.
	public float[] StopAtPoint;
	public float speed = 1f;
	// The point it is heading for.
	public int currentPoint;
	float wait;
	bool stopped;

	void Update()
	{
		if (stopped || waypoints == null || waypoints.Length == 0) return;
		if (wait > 0f)
		{
			wait -= Time.deltaTime;
			if (wait <= 0f) NextWaypoint();
			return;
		}
		Vector3 target = waypoints[currentPoint].position;
		float distance = Vector3.Distance(target, transform.position);
		float step = speed * Time.deltaTime;
		if (step < distance)
		{
			transform.position = transform.position + (target - transform.position) * (step / distance);
			return;
		}
		transform.position = target;
		if (currentPoint == waypoints.Length - 1)
		{
			stopped = true;
			return;
		}
		wait = StopAtPoint != null && currentPoint < StopAtPoint.Length ? StopAtPoint[currentPoint] : 0f;
		if (wait <= 0f) NextWaypoint();
	}

	public void StartMove()
	{
		stopped = false;
		wait = 0f;
	}

	// Ends any wait and heads for the next point; past the last it stops.
	public void NextWaypoint()
	{
		wait = 0f;
		if (currentPoint < waypoints.Length - 1) currentPoint++;
		else stopped = true;
	}

	public void ChangeSpeed(float speed) { this.speed = speed; }

	public void PlayWalk()
	{
		if (animation) animation.Play("walk");
	}
}

public class hoMove : iMove { }

using UnityEngine;

/// <summary>
/// The action camera that shows the last kill. ac turns it on, ClearTarget turns it off and drops
/// what it followed, TimeSet sets the time scale.
/// </summary>
public class AS_ActionCamera : MonoBehaviour {
	public Transform target;

	public void ac()
	{
		GetComponent<Camera>().enabled = true;
	}
	public void ClearTarget()
	{
		target = null;
		GetComponent<Camera>().enabled = false;
	}
	public void TimeSet(float scale)
	{
		Time.timeScale = scale;
	}
}

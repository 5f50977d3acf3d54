using UnityEngine;

public class activateMe : MonoBehaviour {

	/// <summary>
	/// Waits 0.5 s before turning on the child Projector.
	/// </summary>
	void Start () {
        Invoke("av",0.5f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void av()
	{
        GetComponentInChildren<Projector>().enabled = true;
	}
}

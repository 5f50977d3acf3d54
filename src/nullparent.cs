using UnityEngine;

public class nullparent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Detaching from the parent in Start keeps the world position but stops the object
		// following the parent's later moves.
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class rotatebullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The fixed 10 degrees per frame means spin speed follows frame rate; it halts while the
		// game is paused.
		if (UserInterface.pauseBool == false) {
			gameObject.transform.Rotate (0, 0, 10);
		}
	}
}

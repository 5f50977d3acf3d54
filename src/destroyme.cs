/*
 * Stops this object's particle emitter from emitting 1.5 seconds after start.
 */
using UnityEngine;

public class destroyme : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Invoke("EmitME1",1.5f);
	
	}
	public void EmitME1()
	{
		GetComponent<ParticleEmitter>().emit=false;

	}
	
}

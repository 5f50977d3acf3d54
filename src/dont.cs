/*
 * Keeps this object alive across scene loads, such as level changes.
 */
using UnityEngine;

public class dont : MonoBehaviour {
	void Awake()
	{
		
	
		DontDestroyOnLoad (this.gameObject);

	}
	
}

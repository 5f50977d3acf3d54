/*
 * Persists across scene loads and can load Level2 when called.
 */
using UnityEngine;

public class eng : MonoBehaviour {
	
	void Awake()
	{
		
		
		DontDestroyOnLoad (this.gameObject);
		
	}


	public void loadlevel2(){
		Application.LoadLevel ("Level2");
	}
}

/*
 * Loads the scene named SceneName after loadTimer seconds, and activates the black fader one
 * second before the load.
 */
using UnityEngine;

public class SplashLoadScene : MonoBehaviour {

	public float loadTimer;
	public string SceneName;
	public GameObject  faderBlackGO;
	void Start () {
		Invoke ("LoadSceneAfter",loadTimer);
		Invoke ("StartFadeIn",loadTimer-1f);
	}	
	void Update () {
	
	}
	void StartFadeIn()
	{
		faderBlackGO.SetActive (true);
	 }
	void LoadSceneAfter()
	{
		Application.LoadLevel (SceneName);
	}
}

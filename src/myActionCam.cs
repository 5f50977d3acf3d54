/*
 * Plays a slow-motion bullet camera sequence. Start saves the state of every camera and audio
 * listener, turns off all listeners and every camera not tagged myActionCam, and cuts the time
 * scale to 0.01. Update tracks the distance to enemy and sets the animation speed from it. When
 * the enemy is within 3 units, the camera detaches and runs the Invoke chain timescaleFunc1,
 * timescaleFunc2, setTimeBack, normalGamePlay, which raises time back to normal and restores the
 * saved cameras.
 */
using UnityEngine;

public class myActionCam : MonoBehaviour {
	
	public GameObject enemy;
	public float distance;
	bool once = false;
	bool onceagain=false;
	bool startBool = false;
	bool[] cameraEnabledTemp;
	bool[] audiolistenerEnabledTemp;
	public Camera[] cams;
	
	void Start () {
		CameraActive();
		distance = 50;
		Time.timeScale=0.01f;
		Time.fixedDeltaTime=0.001f;
		
		// Invoke delays use scaled time, so 0.01 seconds here takes about one real second at 0.01
		// scale. bulletShow runs on the next frame, so the bullet creeps on until timescaleFunc.
		Invoke("bulletShow",0f);
		Invoke("timescaleFunc",0.01f);
	}
	void bulletShow ()
	{
		
		startBool=true;
	}
	void timescaleFunc()
	{
		transform.root.GetComponent<AS_Bullet>().enabled=true;	
		startBool=false;
		Time.fixedDeltaTime=0.001f;
		Time.timeScale=0.1f;
		
	}
	void timescaleFunc1()
	{
		Time.timeScale=0.07f;
		Time.fixedDeltaTime=0.001f;
		// At a time scale of 0.07, this 0.03 second delay lasts about 0.43 real seconds.
		Invoke("timescaleFunc2",0.03f);
	}
	void timescaleFunc2()
	{
		
		Time.timeScale=1f;
		Time.fixedDeltaTime=0.001f;
		Invoke("setTimeBack",1);
	}
	void Update () {
		
		if (startBool) {
			transform.root.gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 100);
		}
		if (enemy != null) {
			distance =Vector3.Distance (transform.position,enemy.transform.position) ;
		}
		if (Gun.isBullet1) {
			// Speed grows as the bullet closes in: a distance of 50 gives 0.6, and a distance of 3
			// gives 10.
			animation ["actionCamAnim"].speed = 30 / distance;
		}
		// once stops the slow-down chain from starting again on later frames.
		if (distance <= 3 && once == false) 
		{
			if(gameObject.GetComponent<Animation>()!=null){
				gameObject.GetComponent<Animation>().enabled=false;
			}
			transform.parent=null;
			timescaleFunc1();
			once =true;
		}
		if (onceagain == true) { 
		}
		
	}
	void setTimeBack()
	{
		Time.fixedDeltaTime=0.02f;
		Invoke ("normalGamePlay",2f);
	}
	void normalGamePlay()
	{
		CameraRestore();
	}
	public void CameraActive()
	{
		cams = ( Camera[])Object.FindObjectsOfType(typeof(Camera));
		
		audiolistenerEnabledTemp = new bool[cams.Length];
		cameraEnabledTemp = new bool[cams.Length];
		for (int i = 0; i < cams.Length; i++) 
		{
			cameraEnabledTemp[i]=cams[i].enabled;
			if(cams[i].gameObject.GetComponent<AudioListener>())
			{
				audiolistenerEnabledTemp[i]=cams[i].gameObject.GetComponent<AudioListener>().enabled;
			}
			
			if(cams[i].tag != "myActionCam")
			{
				
				cams[i].enabled=false;
			}
			if(cams[i].gameObject.GetComponent<AudioListener>())
			{
				cams[i].gameObject.GetComponent<AudioListener>().enabled=false;
			}
			
		}		
	}
	
	public void CameraRestore()
	{
		cams = ( Camera[])Object.FindObjectsOfType(typeof(Camera));
		// Saved states are paired with cameras by array index, so they are restored only when the
		// fresh camera list has the same length as the saved one.
		if (cameraEnabledTemp != null && cams != null && cams.Length > 0 && cameraEnabledTemp.Length > 0 && cameraEnabledTemp.Length == cams.Length) 
		{
			for (int i = 0; i < cams.Length; i++) 
			{
				cams[i].enabled=cameraEnabledTemp[i];
				if(cams[i].gameObject.GetComponent<AudioListener>())
				{
					cams[i].gameObject.GetComponent<AudioListener>().enabled=audiolistenerEnabledTemp[i];
				}
			}	
		}
		Time.timeScale=1;
		Time.fixedDeltaTime=0.02f;
	}
}

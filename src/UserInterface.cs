/*
 * Runs each level's interface and mission flow: Start resets the static flags and score, finds the
 * targets (iMove h1, h2) and civilians for the loaded level, and hides the result panels. Each
 * scorefun call adds 1000 and compares the score with that level's thresholds, which can make
 * targets run, aim the action camera or begin completion. Completion goes from LevelComDelayFun to
 * LevelComFun after 2 seconds, and failure from LevelFailDelayFun to LevelFailfun. The static
 * levelFailBool, levelCompBool and pauseBool let whichever result comes first block the other, and
 * both block pausing. The buttons reload, advance or return to the menu, first setting time scale
 * back to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UserInterface : MonoBehaviour
{
	
	[Tooltip("For any Query")]
	public GameObject aditionalCamera;
	[Tooltip("For any Query")]
	public GameObject isoldier;
	[Tooltip("For any Query")]
	public GameObject LevelFailGM;
	[Tooltip("For any Query")]
	public GameObject LevelCompleteGM;
	[Tooltip("For any Query")]
	public GameObject Player;
	[Tooltip("For any Query")]
	public GameObject Fire;
	[Tooltip("For any Query")]
	public GameObject Zoom;
	[Tooltip("For any Query")]
	public GameObject pauseGM;
	[Tooltip("For any Query")]
	public GameObject EventCAmeraa;
	[Tooltip("For any Query")]
	public GameObject solider2;
	[Tooltip("For any Query")]
	public GameObject pausebtn;
	[Tooltip("For any Query")]
	public GameObject canvas;
	[Tooltip("For any Query")]
	public GameObject canvas2;
	[Tooltip("For any Query")]
	public GameObject targetEscape;
	[Tooltip("For any Query")]
	public GameObject civiliankilled;
	[Tooltip("For any Query")]
	public GameObject attackoncarGO;
	[Tooltip("For any Query")]
	public GameObject tip1; 
	[Tooltip("For any Query")]
	public GameObject tip2;
	[Tooltip("For any Query")]
	public GameObject Loading;
	[Tooltip("For any Query")]
	public GameObject actioncam;
	
	
	public  GameObject[] femaleCiviliaans;// Array of Female Civilians  with their Gameobject 
	public GameObject[] maleCiviliansGO;// Array of Male Civilians with their Gameobject
	public GameObject[] maleCivilianObj;// Array of Male Civilians with their Gameobject
	public GameObject[] femaleCivilianobj;// Array of Female Civilians with their Gameobject
	/// <summary>
	/// Kill score for the current level, reset to 0 in Start; scorefun compares it with exact
	/// totals, and LevelComFun adds it to the saved cash.
	/// </summary>
	public static int score;
	/// <summary>
	/// Shared with drone bullets, which take 3 per hit; Start sets it back to 100 because static
	/// fields keep their value across scene reloads.
	/// </summary>
	public static int healthOfPlayer=100;
	 
	
	public  static int i;//Whileloop iteration counter
	public  static int j;//Whileloop iteration counter
	
	/// <summary>
	/// Mirror of the saved totalcash preference, shown in the cash text.
	/// </summary>
	public static int totalscore;
	
	//FLAGS
	public static bool pauseBool;
	/// <summary>
	/// Set by the first LevelFailDelayFun call; while it is true, completion is not scheduled and
	/// PauseFun does nothing.
	/// </summary>
	public static bool levelFailBool;	
	/// <summary>
	/// Set by LevelComDelayFun; while it is true, the fail panel is not scheduled and PauseFun does
	/// nothing.
	/// </summary>
	public static bool levelCompBool;
	public static bool runanimbool;
	/// <summary>
	/// Level2 only: marks that the first target has started running, so the waiting-target clip
	/// plays once and the escape clip can play when the second target starts.
	/// </summary>
	public static bool runanimbool1;
	
	public iMove h1;// Hostage1
	public iMove h2;// Hostage2
	public iMove h3;//Hostage3
    public AudioSource bgmusic;
	public AudioSource bgmusicCity;
	public AudioSource sound;
	public AudioClip clickSound;
	public AudioClip errorsound;
	public AudioClip missionfailsound;
	public AudioClip missioncompsound;
	public AudioClip watchtargetescape;
	public AudioClip enemyescapesound;
	public AudioClip waittarget;
	public AudioClip incometarget;
	public Text cash;
    public int tips;

    // for level 5
    public GameObject cam5;

	/// <summary>
	/// Invoked 2 seconds after Start so that Level5's targets exist; it binds h1 and h2 to them and
	/// hides cam5, which LevelFailDelayFun shows again on a Level5 fail.
	/// </summary>
	public void level5()
	{
		if (Application.loadedLevelName.ToString().Equals("Level5")) {

				print ("level5load");
				if (GameObject.Find ("enemyTransform1")) {
					h1 = GameObject.Find ("enemyTransform1").transform.GetComponent<iMove> ();
					print ("hhhhhhd");
				}
			if (GameObject.Find ("enemyTransform2")) {
				h2 = GameObject.Find ("enemyTransform2").transform.GetComponent<iMove> ();
				print ("hhhhhhd");
			}
			
			print ("H1 soldier find");
			cam5.SetActive(false);
			
				
				
				
			}
	}

		public void errorbtnclick()
		{
			sound.PlayOneShot (errorsound);
		}
		/// <summary>
		/// Invoked 1 second after Start, once sound has been looked up; with no saved music value
		/// GetFloat returns 0 and the effects source is silent.
		/// </summary>
		public void SoundVolume()
		{
			sound.volume = PlayerPrefs.GetFloat ("music");
		}
		
		/// <summary>
		/// Level2 binds h1 through this delayed call, 1 second after Start.
		/// </summary>
		public void sol1 ()
		{
			if (GameObject.Find ("Soldier")) {
				h1 = GameObject.Find ("Soldier").transform.GetComponent<iMove> ();
			}
		}
		public void  comingtarget()
		{
			sound.PlayOneShot (incometarget);
		}

    void Start()
    {
		totalscore = PlayerPrefs.GetInt ("totalcash");
		cash.text = totalscore.ToString ();
		healthOfPlayer=100;
		Invoke ("level5",2f);
			Time.timeScale=1f;
			Loading.SetActive(false);
        // Random.Range with ints excludes the upper bound, so this is 1 or 2 and picks which tip
        // panel the fail screen shows.
        tips = UnityEngine.Random.Range(1, 3);
		targetEscape.SetActive (false);
		civiliankilled.SetActive (false);
		attackoncarGO.SetActive (false);
		if (Application.loadedLevelName.ToString ().Equals ("Level2")) {
			Invoke("comingtarget",1f);
		}
		if (Application.loadedLevelName.ToString ().Equals ("Level3")) {
			Invoke("comingtarget",2f);
		}
		// Static flags survive scene loads, so the previous attempt's civilian-kill and car-attack
		// results are cleared here.
		Hit_Body.civiliankillsound = false;
		Hit_Normal.attackoncar=false;
		cash = cash.GetComponent<Text> ();
		// Each scene needs an object named BG with an AudioSource; BG3 is optional city music.
		bgmusic = GameObject.Find ("BG").GetComponent <AudioSource> ();
		if(GameObject.Find ("BG3")!=null){
		bgmusicCity = GameObject.Find ("BG3").GetComponent <AudioSource> ();
			bgmusicCity.enabled=true;
			bgmusicCity.volume= PlayerPrefs.GetFloat("music"); 
			
		}
		// The effects source is taken from the User Interface object, replacing any value set in
		// the inspector.
		sound = GameObject.Find ("User Interface").GetComponent <AudioSource> ();
		Invoke ("SoundVolume",1f);
		Time.timeScale = 1f;
		// These are reset for the same reason: a restart reloads the scene, but static values
		// stay.
		pauseBool = false;
		levelFailBool = false;
		levelCompBool = false;
		runanimbool = false;
		runanimbool1 = false;
		score = 0;
		Time.timeScale = 1f;
		if (Application.loadedLevelName.ToString ().Equals ("Level1")) {
			if (GameObject.Find ("Soldier")) {
				h1 = GameObject.Find ("Soldier").transform.GetComponent<iMove> ();
			}
		}
		if (Application.loadedLevelName.ToString ().Equals ("Level2")) {
			Invoke("sol1",1f);
			// Level2 needs Soldier2 present at start; its GameObject is kept so that run can hide
			// it.
			h2 = GameObject.Find ("Soldier2").transform.GetComponent<iMove> ();
			solider2 = GameObject.Find ("Soldier2");
		}
	
		
		
		//For FemaleCivilian
		femaleCivilianobj = GameObject.FindGameObjectsWithTag("FemaleCivilian");
		// The two female arrays end up the same length and hold the same objects; every tagged
		// object must carry an iMove, since the loop reads gameObject from that component.
		femaleCiviliaans = new GameObject[femaleCivilianobj.Length];
		for (i=0; i<femaleCivilianobj.Length; i++) {
			femaleCiviliaans[i] = femaleCivilianobj [i].GetComponent<iMove> ().gameObject;
		}
		
		//For MaleCivilian
		maleCivilianObj = GameObject.FindGameObjectsWithTag ("MaleCivilian");
		maleCiviliansGO = new GameObject[maleCivilianObj.Length];
		for (j=0; j<maleCivilianObj.Length; j++) {
			maleCiviliansGO[j] = maleCivilianObj [j].GetComponent<iMove> ().gameObject;
		}
		
		
		if (Application.loadedLevelName.ToString().Equals("Level4")) {
			// Level4 arms the civilian-kill flag from the start, so a fail there shows the
			// civilian-killed panel and, 2 seconds later, plays the target-escape clip, unless the
			// flag is cleared first.
			Hit_Body.civiliankillsound=true;
		}
       
    }
	
    void Update()
    {
	
		// Escape, which is also the Android back button, toggles pause.
		if (Input.GetKeyDown ("escape")) {
			PauseFun ();		
		}
		
		
    }
	
	/// <summary>
	/// Reloads the current scene; time scale is set first because a scene load does not reset it.
	/// </summary>
	public void levelwait()
	{
		Time.timeScale=1f;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Time scale goes back to 1 before the Invoke because Invoke runs on scaled time and would
	/// never fire while paused; the 0.3 second delay lets the click sound start before the reload.
	/// </summary>
	public void restart()
	{        
		Time.timeScale=1f;			
		if(GameObject.Find("AS_ActionCamera")){
		GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
		GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().TimeSet(1f);
		}
		canvas.SetActive (false);
		canvas2.SetActive (false);
		sound.PlayOneShot (clickSound);
		Invoke("levelwait",0.3f);
		
		
	}
	
	
		/// <summary>
		/// Advances along Level1, Level2, Level3, Level4, Level6, Level5; Level5 has no next scene
		/// here, so there the call only plays the click, shows loading and hides the panels.
		/// </summary>
		public void nextbtnclick(){
		sound.PlayOneShot (clickSound);
		Loading.SetActive (true);
			Time.timeScale=1;
			
			canvas.SetActive(false);
			pauseGM.SetActive(false);
			LevelFailGM.SetActive(false);
			LevelCompleteGM.SetActive(false);
			
			
		
		if (Application.loadedLevelName.ToString().Equals("Level1")) {
				Application.LoadLevel("Level2");
			}
			if (Application.loadedLevelName.ToString().Equals("Level2")) {
				Application.LoadLevel("Level3");
			}
			if (Application.loadedLevelName.ToString().Equals("Level3")) {
				Application.LoadLevel("Level4");
			}
			if (Application.loadedLevelName.ToString().Equals("Level4")) {
				Application.LoadLevel("Level6");
			}
			if (Application.loadedLevelName.ToString().Equals("Level6")) {
				
                Application.LoadLevel("Level5");
			}
	}
	
	/// <summary>
	/// Time scale is restored first because drone bullets set it to 0 before calling, and the 2
	/// second Invoke would not fire at 0. Only the first call schedules the panel, and it does not
	/// do so if the level is already complete or paused; cam5 is shown on every Level5 call.
	/// </summary>
	public void LevelFailDelayFun()
	{	
		if (!levelFailBool) {
				Time.timeScale = 1;
				
				levelFailBool = true;
				
			if (!levelCompBool && !pauseBool) {
					
					Invoke("LevelFailfun", 2f);	
			}
		}
		if (Application.loadedLevelName.ToString().Equals ("Level5")) {
			cam5.SetActive(true);
			
		}
		
	}
	public void missound()
	{
		sound.PlayOneShot(watchtargetescape);
	}
	
	public void LevelFailfun()
	{
		print ("fail");
		
     
		
		// Each call removes at most one object tagged "Civilian", so two calls remove at most two.
		// The first goes at once, so the second lookup finds another.
		DestroyImmediate (GameObject.FindGameObjectWithTag("Civilian"));
		Destroy (GameObject.FindGameObjectWithTag("Civilian"));
			
		// This check runs before the flag is cleared further down, so the escape panel and the
		// escape sound both follow it.
		if(EndPoint.enemyescape){
		targetEscape.SetActive(true);
		}
		pausebtn.SetActive (false);
			if(Hit_Body.civiliankillsound){
				Hit_Body.civiliankillsound=false;
				civiliankilled.SetActive(true);
			sound.PlayOneShot(missionfailsound);
				if (Application.loadedLevelName.ToString().Equals("Level4")){
					Invoke("missound",2f);
				}
			}
			
		if(Hit_Normal.attackoncar){
				Hit_Normal.attackoncar=false;
				attackoncarGO.SetActive(true);
				sound.PlayOneShot(missionfailsound);
			}
		if(EndPoint.enemyescape){
				EndPoint.enemyescape=false;
				sound.PlayOneShot(enemyescapesound);
			}
			if(GameObject.Find("AS_ActionCamera")){
		GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
			}
		LevelFailGM.SetActive(true);
		Player.SetActive(false);
		Fire.SetActive(false);
		Zoom.SetActive(false);
		if (tips == 1) {
		tip1.SetActive (true);
		}
		if (tips == 2) {
		tip2.SetActive (true);
		}
        // The ad-free preference defaults to 0 when missing, so ads show unless it was set; the
        // interstitial waits 2 seconds.
        if (PlayerPrefs.GetInt("adfree", 0) == 0)
        {
            Invoke("ShowHezApp", 2f);
            AdsManager.SharedObject().ShowBanner();
        }
	}
	
	/// <summary>
	/// The flag is set even when no panel is scheduled, so a later fail call still finds
	/// levelCompBool true and skips its own panel.
	/// </summary>
	public void LevelComDelayFun()
	{
		
		levelCompBool = true;
		if (!levelFailBool && !pauseBool) {	
			Invoke("LevelComFun", 2f);	
		}
		
			}
	/// <summary>
	/// Checks ad-free again because the preference may change during the 2 second delay.
	/// </summary>
	public void ShowHezApp()
	{
        if (PlayerPrefs.GetInt("adfree", 0) == 0)
            Heyzap.HZInterstitialAd.show();
	}
	public void LevelComFun()
	{
		// Adds this level's score to the saved total: with 3000 saved and a score of 2000, 5000 is
		// saved and shown.
		totalscore = PlayerPrefs.GetInt ("totalcash") + score;
		PlayerPrefs.SetInt ("totalcash", totalscore);
		cash.text = totalscore.ToString ();
		sound.PlayOneShot (missioncompsound);
		pausebtn.SetActive (false);
		 LevelCompleteGM.SetActive(true);
		if(GameObject.Find("AS_ActionCamera")){
		GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
		}
		Player.SetActive(false);
		Fire.SetActive(false);
		Zoom.SetActive(false);
        if (PlayerPrefs.GetInt("adfree", 0) == 0)
        {
            Invoke("showunityAds", 2f);
            AdsManager.SharedObject().ShowBanner();
        }
	}
	public void showunityAds()
	{
		AdsManager.SharedObject().ShowUnityADS ();
	}
	/// <summary>
	/// Called with a 1 second delay from scorefun thresholds; does nothing if no object named
	/// AS_ActionCamera exists.
	/// </summary>
	public void actioncamtrue()
	{
		if(GameObject.Find("AS_ActionCamera")){
		GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ac();
		}
	}
	
	public void iSoldierMethod()
	{
		isoldier.SetActive(true);
		
	}
	/// <summary>
	/// Every call adds 1000, and each level checks for exact totals. Level4 adds another 4000, so
	/// its first kill makes 5000 and ends the level. After a fail, no total completes a level or
	/// unlocks the next.
	/// </summary>
	public void scorefun(){
	score=score+1000;
	
		if (Application.loadedLevelName.ToString().Equals("Level1")) {
			if (score == 1000 && !levelFailBool) {
				Invoke("LevelComDelayFun",3f);
				Player.SetActive(false);
				PlayerPrefs.SetInt("Level2Lock",1);
			}
		}	
		if (Application.loadedLevelName.ToString().Equals("Level2")) {
			// A Level2 kill while the tyres still turn fails the mission; the fail flag then also
			// blocks the 2000 completion below.
			if(!tyrerotation.tyrestop){
				LevelFailDelayFun();
				sound.PlayOneShot (missionfailsound);
				
			}
			// The first Level2 kill sends the targets running and aims the action camera.
			if (score == 1000){
				run();
				Invoke("actioncamtrue",1f);
			}
			if (score == 2000 && !levelFailBool) {
				LevelComDelayFun();
				PlayerPrefs.SetInt("Level3Lock",1);
			}
		}
		if (Application.loadedLevelName.ToString().Equals("Level3")) {
				
			// In Level3 the second kill aims the action camera and the third completes the level.
			if (score == 2000){
				Invoke("actioncamtrue",1f);
			}
			if (score == 3000 && !levelFailBool) {
				LevelComDelayFun();
				PlayerPrefs.SetInt("Level4Lock",1);
			}
		}
		if (Application.loadedLevelName.ToString().Equals("Level4")) {
			score=score+4000;
			if (score == 5000 && !levelFailBool) {
			LevelComDelayFun();
				PlayerPrefs.SetInt("Level5Lock",1);
		}
	
		}
		// Level5 makes targets flee on every score. When the score reaches 2000 the last target is
		// down and the mission completes.
		if (Application.loadedLevelName.ToString().Equals("Level5")) {
			run();
			if (score == 1000){
				Invoke("actioncamtrue",1f);
			}
			// There is no fail check here, but LevelComDelayFun itself schedules nothing once
			// levelFailBool is set.
			if (score == 2000) {
				LevelComDelayFun();
			}
		}

        if (Application.loadedLevelName.ToString().Equals("Level6"))
        {

            // In Level6 the fourth kill aims the camera, and the fifth completes the level and
            // sets Level6Lock.
            if (score == 4000)
            {
                Invoke("actioncamtrue", 1f);
            }
            if (score == 5000 && !levelFailBool)
            {
                LevelComDelayFun();
                PlayerPrefs.SetInt("Level6Lock", 1);
            }
        }


    }
	public void menubtnclick()
	{
		Loading.SetActive (true);

		// Time scale is restored because the menu may be reached from pause, where it is 0.
		Time.timeScale=1;
		canvas.SetActive(false);
		pauseGM.SetActive(false);
		LevelFailGM.SetActive(false);
		LevelCompleteGM.SetActive(false);
		sound.PlayOneShot (clickSound);
			if(GameObject.Find("Environment")){
				Destroy(GameObject.Find("Environment"),0f);
			}
		Application.LoadLevel("Menu");
			 
	}
	
	/// <summary>
	/// Toggles pause only while the level is neither failed nor complete; pausing sets time scale
	/// to 0, stops music, hides the player and controls and may show ads, and unpausing reverses
	/// each step.
	/// </summary>
	public void PauseFun()
	{
		if (!levelFailBool && !levelCompBool) {
			pauseBool = !pauseBool;

			sound.PlayOneShot(clickSound);
			
			if (pauseBool) {
				bgmusic.Pause ();
			// BG3 is looked up again because bgmusicCity is only set when that object exists.
			if (GameObject.Find ("BG3") != null) {
					bgmusicCity.Pause ();
				}
				Time.timeScale = 0;
				pauseGM.SetActive (true);
				Player.SetActive (false);
				canvas.SetActive (false);
				pausebtn.SetActive (false);
				if (aditionalCamera) {
					aditionalCamera.SetActive (false);
				}
                if (PlayerPrefs.GetInt("adfree", 0) == 0)
                {
                    AdsManager.SharedObject().ShowBanner();
                    AdsManager.SharedObject().ShowUnityADS();
                }
		
		
			} else if (pauseBool == false) {
                if (PlayerPrefs.GetInt("adfree", 0) == 0)
                    AdsManager.SharedObject().HideBanner();
			bgmusic.Play ();
			if (GameObject.Find ("BG3") != null) {
					bgmusicCity.Play ();
				}
				Time.timeScale = 1;
				pauseGM.SetActive (false);
				pausebtn.SetActive (true);
				Player.SetActive (true);
				// Reactivating Player does not switch a disabled component back on, so Gun is
				// enabled explicitly.
				Player.GetComponentInChildren<Gun> ().enabled = true;
				canvas.SetActive (true);
				if (aditionalCamera) {
					aditionalCamera.SetActive (true);
				}
			}
			
			
			
			
			
		
		}
	}
	
	/// <summary>
	/// Starts the escape for the loaded level: each target's iMove is sent to a set waypoint and
	/// walked, and every civilian is sped up to 3.35. Level1 and Level5 play the escape clip;
	/// Level2 plays the waiting clip on its first call while the tyres turn.
	/// </summary>
	public void run(){
		
		if (Application.loadedLevelName.ToString().Equals("Level1")) {
			if (GameObject.Find ("Soldier")) {
				runanimbool=true;
				// The Level1 target heads from waypoint 1 with its first two StopAtPoint entries
				// cleared, then runs at 2.25.
				h1.currentPoint=1;
				h1.StartMove ();
				h1.StopAtPoint [0] = 0;
				h1.StopAtPoint [1] = 0;
				h1.NextWaypoint ();
				h1.PlayWalk();
              
				if (maleCivilianObj != null) {
					
					for (j=0; j<maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
		
				if (femaleCivilianobj != null) {

					for (i=0; i<femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
				sound.PlayOneShot(watchtargetescape);
			}
			h1.ChangeSpeed(2.25f);
		}
		
		
		if (Application.loadedLevelName.ToString().Equals("Level2")) {
			
			if(GameObject.Find("Soldier")){
				if(!runanimbool1 && !tyrerotation.tyrestop){
					sound.PlayOneShot(waittarget);
				}
				runanimbool1=true;
				h1.currentPoint=2;
				h1.StartMove ();
				h1.StopAtPoint [0] = 0;
				h1.StopAtPoint [1] = 0;
				h1.NextWaypoint ();
				h1.PlayWalk();
				h1.ChangeSpeed(2.1f);
			}
			
			// With the tyres stopped, the second target also flees; otherwise Soldier2 is hidden.
			if(tyrerotation.tyrestop){
				if(GameObject.Find("Soldier2")){
					if(runanimbool1 && tyrerotation.tyrestop){
						sound.PlayOneShot(watchtargetescape);
					}
					runanimbool=true;
					h2.currentPoint=4;
					h2.StartMove ();
					h2.StopAtPoint [0] = 0;
					h2.StopAtPoint [3] = 0;
					h2.NextWaypoint ();
					h2.PlayWalk();
					h2.ChangeSpeed(2.1f);
				}
			}else{
				solider2.SetActive(false);
			}
			
			if (maleCivilianObj != null) {
				
				for (j=0; j<maleCivilianObj.Length; j++) {
					maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed(3.35f);						
				}
			}
			
			if (femaleCivilianobj != null) {
				
				for (i=0; i<femaleCivilianobj.Length; i++) {
					femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed(3.35f);						
				}
			}
			
		}
		
		if (Application.loadedLevelName.ToString().Equals("Level5")) {
			// Level5 sends off each target still found; the second runs faster, 4.5 against 3.45.
			if (GameObject.Find ("enemyTransform1")) {
				runanimbool=true;
				h1.currentPoint=2;
				h1.StartMove ();
				h1.StopAtPoint [0] = 0;
				h1.StopAtPoint [1] = 0;
				h1.NextWaypoint ();
				h1.PlayWalk();
				
				if (maleCivilianObj != null) {
					
					for (j=0; j<maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
				
				if (femaleCivilianobj != null) {
					
					for (i=0; i<femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
				sound.PlayOneShot(watchtargetescape);
				h1.ChangeSpeed(3.45f);
			}
			if (GameObject.Find ("enemyTransform2")) {
				runanimbool=true;
				
				if (maleCivilianObj != null) {
					
					for (j=0; j<maleCivilianObj.Length; j++) {
						maleCiviliansGO [j].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
				
				if (femaleCivilianobj != null) {
					
					for (i=0; i<femaleCivilianobj.Length; i++) {
						femaleCiviliaans [i].GetComponent<iMove> ().ChangeSpeed(3.35f);						
					}
				}
				sound.PlayOneShot(watchtargetescape);
				h2.ChangeSpeed(4.5f);




			}

		}
		
		
	}
}

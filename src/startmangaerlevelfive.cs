/*
 * Runs a level intro. The static help flag makes the first Start show a briefing panel, where
 * message is typed one letter at a time with a typing sound and the play button appears when the
 * text is complete. Later Starts call GamePlayActive at once. GamePlayActive pauses the music,
 * hides the ads and enables the focus camera, enemy movers, HUD and civilian attack. One second
 * later, avd enables six guns and canvas2. Awake must find the soundController object before Start
 * runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class startmangaerlevelfive : MonoBehaviour {
	
	
	
	public GameObject gamePlay;
	public GameObject player;
	public GameObject playBtn;
	public GameObject cameraFocus;
	public GameObject enemyTransform1;
	public GameObject enemyTransform2;
	public GameObject C2;
	public GameObject FM3;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	public GameObject FadeInOutGO;
	public GameObject cash;
	public GameObject pause;
	public GameObject cam;
	public GameObject canvas2;
	public GameObject panel;
	public GameObject attackGO;
	public UnityEngine.UI.Text AllText;
	public string message;
	public AudioClip typingSound;
	/// <summary>
	/// The flag is static, so it survives scene reloads and the briefing plays only on the first
	/// Start of this class in a run.
	/// </summary>
	public static bool help = true;
	public AudioSource soundController;
	
	public float letterPause = 2f;
	void Awake()
	{
		
		soundController=GameObject.Find("soundController").GetComponent<AudioSource>();
		soundController.volume=PlayerPrefs.GetFloat ("sound");
		
	}
	void Start () 
	{
		if (help == true) 
		{
			help=false;
			playBtn.SetActive(false);
			Invoke ("timecall",0f);
			cash.SetActive (false);
			pause.SetActive (false);
			panel.SetActive (false);
		}
		else
		{
			GamePlayActive();
		}
		
	}
	IEnumerator TypeText () 
	{
		foreach (char alphabet in message.ToCharArray())
		{
			AllText.text += alphabet;
			
			AudioSource.PlayClipAtPoint (typingSound,cam.transform.position,PlayerPrefs.GetFloat("sound"));
			// The play button appears only when the whole message is shown. For example, "Go"
			// matches only after 'o' is added, and any text already in AllText prevents a match.
			if(AllText.text==message.ToString())
			{
				playBtn.SetActive(true);
				soundController.Play ();
			}
			// With letterPause at 2, a 10-letter message is complete after nine waits, about 18
			// seconds.
			yield return new WaitForSeconds (letterPause);
			
		}
	}
	public void typingstart()
	{
		StartCoroutine (TypeText ());
	}
	public void timecall()
	{
	
		panel.SetActive (true);
		Invoke ("typingstart", 0.5f);
	}
	void Update () 
	{
	
	}
	public void GamePlayActive()
	{
		soundController.Pause ();
		cameraFocus.GetComponent<Camera>().enabled=true;	
		AdsManager.SharedObject().HideBanner ();
		AdsManager.SharedObject().HideAdmobInterstitial ();
		panel.SetActive (false);
	
		Invoke ("avd",1f);
		gamePlay.SetActive(true);
		player.SetActive(true);
		enemyTransform1.GetComponent<iMove>().enabled=true;
		enemyTransform2.GetComponent<iMove>().enabled=true;
		C2.GetComponent<iMove>().enabled=true;
		FM3.GetComponent<iMove>().enabled=true;
		pause.SetActive (true);
		cash.SetActive (true);
		attackGO.GetComponent<AttackOnCivilian> ().enabled = true;
	}
	
	public void avd()
	{
		gun1.GetComponent<Gun>().enabled=true;
		gun2.GetComponent<Gun>().enabled=true;
		gun3.GetComponent<Gun>().enabled=true;
		gun4.GetComponent<Gun>().enabled=true;
		gun5.GetComponent<Gun>().enabled=true;
		gun6.GetComponent<Gun>().enabled=true;
		canvas2.SetActive(true);
	}
}

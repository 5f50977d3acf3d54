/*
 * Controls the intro and start of this level. On the first load in a run, the HUD and panel are
 * hidden and timecall opens the panel. Half a second later, TypeText adds the message one letter
 * per letterPause with a click sound, then reveals the play button and music when the text is
 * complete. Later loads call GamePlayActive straight from Start. GamePlayActive pauses the music,
 * hides ads, starts ten hoMove movers (five referenced, five looked up by name) and shows the play
 * objects and HUD; after one second, avd arms six guns and the second canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartMangarLevelFour : MonoBehaviour {
  
        public GameObject gamePlay;
        public GameObject player;
        public GameObject playBtn;
        public GameObject gun1;
        public GameObject gun2;
        public GameObject gun3;
        public GameObject gun4;
        public GameObject gun5;
        public GameObject gun6;
        public GameObject car1;
        public GameObject car2;
        public GameObject car3;
        public GameObject car4;
        public GameObject car5;
        public GameObject cam;
        public GameObject canvas2;
        public GameObject panel;
        public GameObject cash;
        public GameObject pause;
        public Text AllText;
        public string message;
        public float letterPause = 0.2f;
        public AudioClip typingSound;

        public AudioSource soundController;

        /// <summary>
        /// Static, so it survives scene reloads and only the first Start of this class in a run
        /// shows the intro.
        /// </summary>
        public static bool help = true;
        public void Awake()
        {
                // If no active soundController object exists, Find returns null and the
                // GetComponent call throws.
                soundController = GameObject.Find("soundController").GetComponent<AudioSource>();
                soundController.volume = PlayerPrefs.GetFloat("sound");
        }
        void Start()
        {

                if (help)
                {
                        help = false;
                        playBtn.SetActive(false);
                        Invoke("timecall", 0f);
                        cash.SetActive(false);
                        pause.SetActive(false);
                        panel.SetActive(false);
                }
                else
                {
                        GamePlayActive();
                }
        }
        public void typingstart()
        {
                StartCoroutine(TypeText());
        }

        IEnumerator TypeText()
        {
                foreach (char alphabet in message.ToCharArray())
                {
                        AllText.text += alphabet;
                        AudioSource.PlayClipAtPoint(typingSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
         
         
                        // Compares the whole field with the message, so it is true only after the
                        // last letter and only if the field started empty.
                        if (AllText.text == message.ToString())
                        {
                                playBtn.SetActive(true);
                                soundController.Play();
                        }
                        yield return new WaitForSeconds(letterPause);
                }
        }
        public void timecall()
        {
                panel.SetActive(true);
                Invoke("typingstart", 0.5f);
        }
        void Update()
        {

        }
	
	public void GamePlayActive()
	{
                soundController.Pause();
                AdsManager.SharedObject().HideBanner();
                AdsManager.SharedObject().HideAdmobInterstitial();
                panel.SetActive(false);
        
        car1.GetComponent<hoMove>().enabled = true;
        car2.GetComponent<hoMove>().enabled = true;
        car3.GetComponent<hoMove>().enabled = true;
        car4.GetComponent<hoMove>().enabled = true;
        car5.GetComponent<hoMove>().enabled = true;
        gamePlay.SetActive(true);
        player.SetActive(true);
     
        Invoke("avd",1);
                pause.SetActive(true);
                cash.SetActive(true);
		// GameObject.Find matches by name and only returns active objects, so each of these five
		// must exist and be active here, or GetComponent is called on null.
		GameObject.Find("audi1").GetComponent<hoMove>().enabled = true;
		GameObject.Find("audi2").GetComponent<hoMove>().enabled = true;
		GameObject.Find("audi3").GetComponent<hoMove>().enabled = true;
        GameObject.Find("audi4").GetComponent<hoMove>().enabled = true;
        GameObject.Find("hummer").GetComponent<hoMove>().enabled = true;

    }

    public void avd()
    {
            gun1.GetComponent<Gun>().enabled = true;
        gun2.GetComponent<Gun>().enabled = true;
        gun3.GetComponent<Gun>().enabled = true;
        gun4.GetComponent<Gun>().enabled = true;
        gun5.GetComponent<Gun>().enabled = true;
        gun6.GetComponent<Gun>().enabled = true;
                canvas2.SetActive(true);
        }



}

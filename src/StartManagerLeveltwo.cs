/*
 * Drives the intro and start of this level. The first load in a run hides the HUD and shows a
 * panel that types out the message with a click per letter, then reveals the play button with
 * music. Any later load starts play at once. Starting play silences the music, hides ads and the
 * panel, sets the two soldiers and three civilians moving with iMove and the enemy car with
 * hoMove, and shows the HUD. After one second, avd arms six guns, the second canvas and two end
 * points.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartManagerLeveltwo : MonoBehaviour {
        public Text AllText;
        public GameObject gamePlay;
        public GameObject player;
        public GameObject playBtn;
        public GameObject Solidier1;
        public GameObject Solidier2;
        public GameObject EnemyCar;
        public GameObject Civilian1;
        public GameObject Civilian2;
        public GameObject Civilian3;
        public GameObject panel;
        public GameObject cash;
        public GameObject pause;
        public GameObject gun1;
        public GameObject gun2;
        public GameObject gun3;
        public GameObject gun4;
        public GameObject gun5;
        public GameObject gun6;
        public GameObject endpoint1;
        public GameObject endpoint2;
        public GameObject cam;
        public GameObject canvas2;
        public string message;
        public float letterPause = 0.2f;
        public AudioClip typingSound;

        public AudioSource soundController;

        /// <summary>
        /// Shared by every instance and kept across scene reloads, separate from the other levels'
        /// flags, so replaying this level skips the intro.
        /// </summary>
        public static bool help = true;
        public void Awake()
        {
                soundController = GameObject.Find("soundController").GetComponent<AudioSource>();
                soundController.volume = PlayerPrefs.GetFloat("sound");
        }
        void Start()
        {
                if (help)
                {
                        help = false;
                        playBtn.SetActive(false);
                        // The panel and typing are started by timecall, while the HUD objects
                        // below are hidden right away.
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
                // An empty message never enters the loop, so the play button stays hidden and play
                // can only start through another call to GamePlayActive.
                foreach (char alphabet in message.ToCharArray())
                {
                        AllText.text += alphabet;
                        AudioSource.PlayClipAtPoint(typingSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
         
         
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
                // Pauses rather than stops the intro music started in TypeText.
                soundController.Pause();
                AdsManager.SharedObject().HideBanner();
                AdsManager.SharedObject().HideAdmobInterstitial();
                panel.SetActive(false);
        Solidier1.GetComponent<iMove>().enabled = true;
        Solidier2.GetComponent<iMove>().enabled = true;
        EnemyCar.GetComponent<hoMove>().enabled = true;
        Civilian1.GetComponent<iMove>().enabled = true;
        Civilian2.GetComponent<iMove>().enabled = true;
        Civilian3.GetComponent<iMove>().enabled = true;
                gamePlay.SetActive(true);
        player.SetActive(true);
        // avd runs one second later, so the guns and end points come on after the player and
        // movers are already active.
        Invoke("avd",1);
                pause.SetActive(true);
                cash.SetActive(true);
                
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
        endpoint1.GetComponent<EndPoint>().enabled = true;
        endpoint2.GetComponent<EndPoint>().enabled = true;
    }

}

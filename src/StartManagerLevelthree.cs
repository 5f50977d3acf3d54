/*
 * Runs the intro and start of this level. On the first load in a run, a panel types out a message
 * letter by letter with a click sound, then shows the play button and starts the music. On every
 * later load, play starts at once. GamePlayActive pauses the music, hides ads and the panel,
 * enables the three bikes' hoMove movers and shows the play objects. One second later, avd arms
 * the six guns, the second canvas and both end points.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartManagerLevelthree : MonoBehaviour {

    public GameObject gamePlay;
    public GameObject player;
	public GameObject playBtn;
    public GameObject gun1;
    public GameObject gun2;
    public GameObject gun3;
    public GameObject gun4;
    public GameObject gun5;
    public GameObject gun6;
    public GameObject panel;
        public GameObject cash;
        public GameObject pause;
    public GameObject bike1;
    public GameObject bike2;
    public GameObject bike3;
    public GameObject endpoint1;
    public GameObject endpoint2;
        public GameObject cam;
        public GameObject canvas2;
public Text AllText;
        public string message;
        public float letterPause = 0.2f;
        public AudioClip typingSound;

        public AudioSource soundController;

        /// <summary>
        /// Static, so it outlives scene reloads. Only the first Start of this class in a run sees
        /// true and shows the intro. It is then cleared, so each reload of the level skips to
        /// GamePlayActive.
        /// </summary>
        public static bool help = true;
        public void Awake()
        {
                // Needs an active object named soundController holding an AudioSource. Its volume
                // is taken from the saved sound setting.
                soundController = GameObject.Find("soundController").GetComponent<AudioSource>();
                soundController.volume = PlayerPrefs.GetFloat("sound");
        }
        void Start () {
       
            if (help)
            {
                    help = false;
                playBtn.SetActive(false);
        Invoke("timecall",0f);
                cash.SetActive(false);
                pause.SetActive(false);
                panel.SetActive(false);
            }else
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
         
         
                        // Holds only once the text field has grown to exactly the message, so the
                        // field must start empty. For example, with a 10-letter message and
                        // letterPause 0.2, the button appears 0.5 + 9 × 0.2 = 2.3 s after
                        // timecall.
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
        // Update is called once per frame
        void Update () {
       
    }
	public void GamePlayActive()
	{
                soundController.Pause();
                AdsManager.SharedObject().HideBanner();
                AdsManager.SharedObject().HideAdmobInterstitial();
                panel.SetActive(false);
        bike1.GetComponent<hoMove>().enabled = true;
        bike2.GetComponent<hoMove>().enabled = true;
        bike3.GetComponent<hoMove>().enabled = true;
        gamePlay.SetActive(true);
        player.SetActive(true);
     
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

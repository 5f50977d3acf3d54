/*
 * Runs a game's menu scene. On load it restores the saved music and sound levels and opens one of
 * three screens: the main menu, gun selection or level selection. Static flags pick that screen,
 * and static fields keep their values across scene loads. Button handlers move between screens,
 * buy guns by taking prices from the saved cash total, step the volume bars, and load a level
 * after a timed loading delay. PlayerPrefs holds the shared state across methods: "totalcash", the
 * "unlockgunN" and "LevelNLock" keys, and the "music" and "sound" levels. Update polls Escape to
 * step back one screen and spins the marker of the furthest unlocked level.
 */
using UnityEngine;
using UnityEngine.UI;
public class menu : MonoBehaviour
{
    /// <summary>
    /// Panel opened by PlusBtnClick, which Purchasebtnclick also calls when cash is short;
    /// inAppBool tracks whether it is open.
    /// </summary>
    public GameObject inAppGO;
    /// <summary>
    /// Static copy of the saved "totalcash", loaded in Start. Purchasebtnclick writes the new total
    /// to PlayerPrefs and the label, not to this field.
    /// </summary>
    public static int totalMcash = 0;

    public GameObject cash;
    public GameObject title;
    public GameObject shopManagerGm;
    public GameObject firstCamera;
    public GameObject musicon;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject musicoff;
    public GameObject menuCamera;
    public GameObject menuButtonGm;
    public GameObject levelButtonGm;
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject backToMenu;
    public GameObject quitGO;
    public GameObject yesGO;
    public GameObject noGO;
    public GameObject settingGO;
    public GameObject gun1Detail;
    public GameObject gun2Detail;
    public GameObject gun3Detail;
    public GameObject gun4Detail;
    public GameObject gun5Detail;
    public GameObject gun6Detail;
    public GameObject y1;
    public GameObject y2;
    public GameObject y3;
    public GameObject y4;
    public GameObject y5;
    public GameObject y6;
    /// <summary>
    /// Each bar's fillAmount doubles as the stored level, so volume handlers read it, change it and
    /// write it back to PlayerPrefs.
    /// </summary>
    public Image musicBar;
    public Image soundBar;
    /// <summary>
    /// Stat bars for the gun on show; Start and each gunNdetailbtnclick set fixed values for them.
    /// </summary>
    public Image damagePower;
    public Image rofPower;
    public Image aPower;
    public AudioClip click;
    public AudioClip errorsound;
    /// <summary>
    /// cam and cam3 carry the music AudioSources and cam2 the sound AudioSource. Most click sounds
    /// are played at cam's position.
    /// </summary>
    public GameObject cam;
    public GameObject cam2;
    public GameObject cam3;
    public int i;
    /// <summary>
    /// Scratch copy of the saved cash during Purchasebtnclick; Start resets it to 0.
    /// </summary>
    public int purchase;
    /// <summary>
    /// Label showing the cash total; Start and Purchasebtnclick write it.
    /// </summary>
    public Text highscroe;
    public GameObject level1rotat;
    public GameObject level2rotat;
    public GameObject level3rotat;
    public GameObject level4rotat;
    public GameObject level5rotat;
    public GameObject level6rotat;
    public GameObject L11;
    public GameObject L22;
    public GameObject L33;
    public GameObject L44;
    public GameObject L55;
    public GameObject L66;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject secondcamera;
    public GameObject purchasebtn1;
    public GameObject purchasebtn2;
    public GameObject purchasebtn3;
    /// <summary>
    /// Shown after a purchase only when store is true.
    /// </summary>
    public GameObject purchased;
    public GameObject purchasebtn4;
    public GameObject purchasebtn5;
    public GameObject nextbtn0;
    public GameObject nextbtn1;
    public GameObject nextbtn2;
    public GameObject nextbtn3;
    public GameObject nextbtn4;
    public GameObject nextbtn5;
    /// <summary>
    /// True while the gun screen was opened by startbtnclickStore; startbtnclick and backtomenu
    /// clear it.
    /// </summary>
    public static bool store = false;
    public GameObject Loading;

    /// <summary>
    /// After Start at most one of these is true, marking the furthest unlocked level whose ring
    /// Update spins.
    /// </summary>
    public bool level1rotatbool;
    public bool level2rotatbool;
    public bool level3rotatbool;
    public bool level4rotatbool;
    public bool level5rotatbool;
    public bool level6rotatbool;

    /// <summary>
    /// These static flags record which screen or dialog is open. Because they keep their values
    /// across scene loads, Start can reopen the same screen on return, and Update uses them to
    /// route Escape.
    /// </summary>
    public static bool gunselection = false;
    public static bool levelSelection;
    public static bool soundSelection;
    public static bool quitDialog;
    public static bool settingDialog;
    public static bool inAppBool = false;

    public Text notenoughmoney;
    public AudioSource bg3;
    /// <summary>
    /// Static, so the interstitial in heyzapads is requested at most once while the process runs.
    /// </summary>
    public static bool adsShowOnce = false;
    private void Awake()
    {
        // Keeps the screen awake while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // GetFloat returns 0 for a missing key, so on first run music defaults to 0.5. The "once"
        // marker is set to a nonzero value so that a later user choice of 0 is not overwritten on
        // the next launch.
        if (PlayerPrefs.GetFloat("once") == 0)
        {


            PlayerPrefs.SetFloat("music", 0.5f);
            PlayerPrefs.SetFloat("once", 0.5f);

        }
        // Same first-run default for sound, with its own marker so each level is seeded
        // independently.
        if (PlayerPrefs.GetFloat("oncesound") == 0)
        {

            PlayerPrefs.SetFloat("sound", 0.5f);
            PlayerPrefs.SetFloat("oncesound", 0.5f);
        }
        // Music drives both cam and cam3 and sound drives cam2; the bars are set from the same
        // stored values so they match the volumes.
        cam.audio.volume = PlayerPrefs.GetFloat("music");
        cam3.audio.volume = PlayerPrefs.GetFloat("music");
        cam2.audio.volume = PlayerPrefs.GetFloat("sound");

        musicBar.fillAmount = PlayerPrefs.GetFloat("music");

        soundBar.fillAmount = PlayerPrefs.GetFloat("sound");


        // The on or off icon pair follows whether the stored music level is exactly 0.
        if (cam.audio.volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);

        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }

        if (cam2.audio.volume == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
        else
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }

        // GameObject.Find searches by name among active objects, so "BG" and "BG3" must be active
        // in the scene or these lines fail. bg3 is kept for the later Pause and Play calls.
        GameObject.Find("BG").GetComponent<AudioSource>().enabled = true;
        bg3 = GameObject.Find("BG3").GetComponent<AudioSource>();
        bg3.enabled = true;

    }

    // Use this for initialization
    void Start()
    {

        // Hides the "not enough money" text by alpha rather than deactivating it, so
        // ShowCashMessage can bring it back.
        HideCashMessage();
        inAppGO.SetActive(false);
        // Sets the static help flag on each of the six level start classes before any level is
        // loaded.
        StartManagerLevelone.help = true;
        StartManagerLeveltwo.help = true;
        StartManagerLevelthree.help = true;
        StartMangarLevelFour.help = true;
        startmangaerlevelfive.help = true;
        StartManagerLevelSix.help = true;
        Loading.SetActive(false);
        // Turned off first and re-enabled below only when returning straight to level selection.
        firstCamera.GetComponent<Camera>().enabled = false;

        if (levelSelection == true && gunselection == false)
        {
            gunselection = false;
            settingDialog = false;
            firstCamera.GetComponent<Camera>().enabled = true;
        }

        // Resets the selection markers to the first gun and hides every purchase and next button;
        // the unlock checks further down re-show the next buttons for bought guns.
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);

        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        // Both flags false: plain main menu with the level buttons and shop hidden.
        if (gunselection == false && levelSelection == false)
        {

            secondcamera.SetActive(false);
            menuCamera.SetActive(true);
            menuButtonGm.SetActive(true);
            levelButtonGm.SetActive(false);
            firstCamera.SetActive(true);
            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);
            backToMenu.SetActive(false);
            shopManagerGm.SetActive(false);



            GunHide();

            title.SetActive(true);
            HideTargetGM();

        }
        else if (gunselection == true || levelSelection == false)
        {
            // Reached only when gunselection is true, because the both-false case was taken above:
            // opens the gun screen.
            secondcamera.SetActive(true);
            menuCamera.SetActive(false);
            menuButtonGm.SetActive(false);
            shopManagerGm.SetActive(true);
            title.SetActive(false);
            backToMenu.SetActive(true);
            GunHide();

        }
        else if (gunselection == false || levelSelection == true)
        {
            // Reached only when gunselection is false and levelSelection is true. Opens level
            // selection through menustartbtn, which also plays the click, restarts bg3 and sets
            // the same flags again.
            firstCamera.SetActive(true);
            menuCamera.SetActive(false);

            menuButtonGm.SetActive(false);

            title.SetActive(false);

            backToMenu.SetActive(true);
            GunHide();
            menustartbtn();
            shopManagerGm.SetActive(false);
            ShowTargetGm();

            secondcamera.SetActive(false);
            levelButtonGm.SetActive(true);

        }

        // Cleared so the lock checks below start from no highlighted level.
        level1rotatbool = false;
        level2rotatbool = false;
        level3rotatbool = false;
        level4rotatbool = false;
        level5rotatbool = false;
        level6rotatbool = false;


        // A stored 1 means the gun was bought, so its next button replaces the purchase button.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);

        }
        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);

        }
        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);

        }
        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);

        }
        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);

        }
        // Default bar values match the first gun, the same ones gun1detailbtnclick sets.
        purchase = 0;
        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;


        aPower.fillAmount = 0.4f;

        // GetComponent on a Text returns the Text on the same object, so highscroe keeps pointing
        // at that label.
        highscroe = highscroe.GetComponent<Text>();

        totalMcash = PlayerPrefs.GetInt("totalcash");


        // Concatenating with "" turns the int into the label text.
        highscroe.text = "" + totalMcash;

        // The lock checks run in order, and each later match overwrites the earlier one. For
        // example, Level2Lock=1, Level3Lock=1 and Level4Lock=0 end with level3rotatbool true, p2
        // and p3 shown, and lock4 to lock6 shown.
        if (PlayerPrefs.GetInt("Level2Lock") == 0)
        {
            level1rotatbool = true;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;


            p2.SetActive(false);
            lock2.SetActive(true);

            p3.SetActive(false);
            lock3.SetActive(true);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);

        }
        // Level 2 open: its panel p2 shows and its lock hides, and levels 3 to 6 stay locked.
        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = true;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;


            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(false);
            lock3.SetActive(true);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);

        }
        // Levels 2 and 3 open; if Level2Lock was not 1 this block still opens p2.
        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = true;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;


            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(false);
            lock4.SetActive(true);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);

        }
        // Levels 2 to 4 open; the ring of level 4 becomes the spinning one.
        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = true;
            level5rotatbool = false;
            level6rotatbool = false;


            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(false);
            lock5.SetActive(true);

            p6.SetActive(false);
            lock6.SetActive(true);

        }
        // Levels 2 to 5 open; only level 6 stays locked.
        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = true;
            level6rotatbool = false;


            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(true);
            lock5.SetActive(false);

            p6.SetActive(false);
            lock6.SetActive(true);

        }
        // All six open and level 6's ring spins; no later check can override this block.
        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = true;


            p2.SetActive(true);
            lock2.SetActive(false);

            p3.SetActive(true);
            lock3.SetActive(false);

            p4.SetActive(true);
            lock4.SetActive(false);

            p5.SetActive(true);
            lock5.SetActive(false);

            p6.SetActive(true);
            lock6.SetActive(false);

        }

    }

    // Update is called once per frame
    public void Update()
    {
        // While the in-app panel is open, Escape only closes it and the screen checks are skipped.
        if (inAppBool == false)
        {
            // On the main menu with no dialog open, Escape toggles the quit dialog, so a second
            // press closes it again.
            if (gunselection == false && levelSelection == false && settingDialog == false && Input.GetKeyDown(KeyCode.Escape))

            {
                ExitBtnClick();
                //only exit
            }
            // With settings open, Escape closes them instead of opening the quit dialog.
            if (gunselection == false && levelSelection == false && settingDialog == true && Input.GetKeyDown(KeyCode.Escape))

            {
                settingclosebtnclick();

            }
            // From the gun screen, Escape rebuilds the menu through backtomenu and then hides the
            // level buttons. The string "escape" and KeyCode.Escape name the same key.
            if (gunselection == true && levelSelection == false && settingDialog == false && Input.GetKeyDown("escape"))
            {
                backtomenu();
                HideTargetGM();
            }
            // From level selection, Escape goes to the gun screen.
            if (gunselection == false && levelSelection == true && settingDialog == false && Input.GetKeyDown("escape"))
            {

                startbtnclick2();
            }
        }
        else if (inAppBool == true && Input.GetKeyDown(KeyCode.Escape))
        {

            PlusBtnClickClose();
        }
        // Each frame the ring of the flagged level turns 25 degrees per second; at 60 frames per
        // second that is about 0.42 degrees a frame. The matching buttons are coloured green.
        if (level1rotatbool == true)
        {
            L1.GetComponent<Image>().color = Color.green;
            L11.GetComponent<Image>().color = Color.green;
            level1rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);

        }
        // Rotate with zero angles leaves level1rotat as it is, so only level2rotat keeps turning.
        if (level2rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 0f);
            level2rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);
        }
        // Levels 2 and 3 and their rings are coloured green; only level3rotat turns.
        if (level3rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 0f);
            level2rotat.transform.Rotate(0f, 0f, 0f);
            level3rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);
        }
        // Same pattern up to level 4, with only level4rotat turning.
        if (level4rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;
            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 0f);
            level2rotat.transform.Rotate(0f, 0f, 0f);
            level3rotat.transform.Rotate(0f, 0f, 0f);
            level4rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);
        }
        // Same pattern up to level 5, with only level5rotat turning.
        if (level5rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;
            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;
            L5.GetComponent<Image>().color = Color.green;
            L55.GetComponent<Image>().color = Color.green;
            level5rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 0f);
            level2rotat.transform.Rotate(0f, 0f, 0f);
            level3rotat.transform.Rotate(0f, 0f, 0f);
            level4rotat.transform.Rotate(0f, 0f, 0f);
            level5rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);
        }
        // Every level from 2 to 6 is coloured green and only level6rotat turns.
        if (level6rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;
            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;
            L5.GetComponent<Image>().color = Color.green;
            L55.GetComponent<Image>().color = Color.green;
            level5rotat.GetComponent<Image>().color = Color.green;
            L6.GetComponent<Image>().color = Color.green;
            L66.GetComponent<Image>().color = Color.green;
            level6rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0f, 0f, 0f);
            level2rotat.transform.Rotate(0f, 0f, 0f);
            level3rotat.transform.Rotate(0f, 0f, 0f);
            level4rotat.transform.Rotate(0f, 0f, 0f);
            level5rotat.transform.Rotate(0f, 0f, 0f);
            level6rotat.transform.Rotate(0f, 0f, 25f * Time.deltaTime);
        }

    }

    /// <summary>
    /// Closes the in-app panel, clears its flag so Update routes Escape to the screens again, and
    /// hides the cash message shown by a failed purchase.
    /// </summary>
    public void PlusBtnClickClose()
    {

        inAppGO.SetActive(false);
        inAppBool = false;
        HideCashMessage();

    }
    /// <summary>
    /// Opens the in-app panel; Update then sends Escape to PlusBtnClickClose.
    /// </summary>
    public void PlusBtnClick()
    {

        inAppGO.SetActive(true);
        inAppBool = true;

    }
    /// <summary>
    /// Plays the error clip at the stored sound level, so it is silent when sound is 0.
    /// </summary>
    public void errorbtnclick()
    {
        AudioSource.PlayClipAtPoint(errorsound, cam.transform.position, PlayerPrefs.GetFloat("sound"));

    }
    /// <summary>
    /// Sets the text's alpha to 0; the object stays active and keeps its colour otherwise.
    /// </summary>
    public void HideCashMessage()
    {

        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color c = notenoughmoney.color;
        c.a = 0f;
        notenoughmoney.color = c;

    }
    /// <summary>
    /// Restores full alpha on the text HideCashMessage faded out.
    /// </summary>
    public void ShowCashMessage()
    {
        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color c = notenoughmoney.color;
        c.a = 1f;
        notenoughmoney.color = c;
    }
    /// <summary>
    /// Buys the gun set in GunHanddle.gunnumber, where 1 to 5 cost 3000, 7000, 12000, 22000 and
    /// 35000, and 0 matches no branch so nothing happens. The separate ifs act as one switch
    /// because gunnumber does not change inside. For example, with 10000 saved and gunnumber 2,
    /// 3000 is stored, "unlockgun2" becomes 1 and next replaces purchase.
    /// </summary>
    public void Purchasebtnclick()
    {

        // Reads the cash from PlayerPrefs, not from totalMcash, so the check uses the latest saved
        // value.
        purchase = PlayerPrefs.GetInt("totalcash");
        if (GunHanddle.gunnumber == 1)
        {


            // Equal cash is enough: 3000 buys gun 1 and leaves 0.
            if (purchase >= 3000)
            {

                purchase = purchase - 3000;
                PlayerPrefs.SetInt("totalcash", purchase);

                // The unlock flag persists the purchase, so Start and gun2detailbtnclick show next
                // instead of purchase from now on.
                PlayerPrefs.SetInt("unlockgun1", 1);
                purchasebtn1.SetActive(false);
                nextbtn1.SetActive(true);
                highscroe.text = "" + purchase;
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
            else
            {

                // Short on cash: plays the error sound, opens the in-app panel and shows the cash
                // message. Nothing is written.
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();

            }
        }

        // Gun 2 costs 7000 and sets "unlockgun2".
        if (GunHanddle.gunnumber == 2)
        {

            if (purchase >= 7000)
            {

                purchase = purchase - 7000;
                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun2", 1);
                purchasebtn2.SetActive(false);
                nextbtn2.SetActive(true);
                highscroe.text = "" + purchase;
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
            else
            {

                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();

            }
        }
        // Gun 3 costs 12000 and sets "unlockgun3".
        if (GunHanddle.gunnumber == 3)
        {


            if (purchase >= 12000)
            {

                purchase = purchase - 12000;
                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun3", 1);
                purchasebtn3.SetActive(false);
                nextbtn3.SetActive(true);
                highscroe.text = "" + purchase;
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }


            }
            else
            {

                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
            }
        }
        // Gun 4 costs 22000 and sets "unlockgun4"; this branch does not change the purchased
        // object.
        if (GunHanddle.gunnumber == 4)
        {

            if (purchase >= 22000)
            {

                purchase = purchase - 22000;
                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun4", 1);
                purchasebtn4.SetActive(false);
                nextbtn4.SetActive(true);
                highscroe.text = "" + purchase;
            }
            else
            {

                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();

            }
        }
        // Gun 5 costs 35000 and sets "unlockgun5".
        if (GunHanddle.gunnumber == 5)
        {

            if (purchase >= 35000)
            {

                purchase = purchase - 35000;
                PlayerPrefs.SetInt("totalcash", purchase);

                PlayerPrefs.SetInt("unlockgun5", 1);
                purchasebtn5.SetActive(false);
                nextbtn5.SetActive(true);
                highscroe.text = "" + purchase;
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
            else
            {

                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
            }
        }
    }


    /// <summary>
    /// Opens the gun screen in store mode. store is set true before the checks below, so the
    /// purchased object is shown and nextbtn0 is left as it was.
    /// </summary>
    public void startbtnclickStore()
    {
        gunselection = true;
        store = true;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(true);
        gun1Detail.SetActive(true);
        if (store == false) {
            nextbtn0.SetActive(true);
            purchased.SetActive(false);

        }
        if (store == true)
        {
            purchased.SetActive(true);

        }

        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);

        menuCamera.SetActive(false);
        HideTargetGM();

    }
    /// <summary>
    /// Opens the gun screen outside store mode. nextbtn0 is shown, purchased is hidden and the menu
    /// music bg3 is paused.
    /// </summary>
    public void startbtnclick()

    {
        gunselection = true;
        store = false;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(true);
        gun1Detail.SetActive(true);
        if (store == false)
        {
            nextbtn0.SetActive(true);
            purchased.SetActive(false);

        }
        if (store == true)
        {
            purchased.SetActive(true);

        }

        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);

        menuCamera.SetActive(false);
        HideTargetGM();
        bg3.Pause();

    }
    /// <summary>
    /// Goes from level selection to the gun screen and resets the choice to the first gun
    /// (gunnumber 0). Both flags are set just before the two checks, so both blocks run: the first
    /// gun's panel, marker and next button show, and every other gun's panel and button is hidden.
    /// </summary>
    public void startbtnclick2()

    {
        bg3.Pause();
        GunHanddle.gunnumber = 0;
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        firstCamera.GetComponent<Camera>().enabled = false;
        gunselection = true;
        levelSelection = false;
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(true);
        menuCamera.SetActive(false);
        if (gunselection == true)
        {
            gun1Detail.SetActive(true);
            y1.SetActive(true);
            nextbtn0.SetActive(true);

        }
        if (levelSelection == false)
        {
            gun2Detail.SetActive(false);
            gun3Detail.SetActive(false);
            gun4Detail.SetActive(false);
            gun5Detail.SetActive(false);
            gun6Detail.SetActive(false);
            y2.SetActive(false);
            y3.SetActive(false);
            y4.SetActive(false);
            y5.SetActive(false);
            y6.SetActive(false);
            purchasebtn1.SetActive(false);
            purchasebtn2.SetActive(false);
            purchasebtn3.SetActive(false);
            purchasebtn4.SetActive(false);
            purchasebtn5.SetActive(false);
            nextbtn1.SetActive(false);
            nextbtn2.SetActive(false);
            nextbtn3.SetActive(false);
            nextbtn4.SetActive(false);
            nextbtn5.SetActive(false);

        }
        HideTargetGM();
    }
    /// <summary>
    /// Shows the first gun, which has no purchase step: nextbtn0 is its only button, and gunnumber
    /// 0 makes Purchasebtnclick do nothing.
    /// </summary>
    public void gun1detailbtnclick()
    {
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;
        aPower.fillAmount = 0.4f;

        GunHanddle.gunnumber = 0;
        gun1Detail.SetActive(true);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);

        nextbtn0.SetActive(true);

        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);

    }
    /// <summary>
    /// Shows the second gun and sets gunnumber 1, the index Purchasebtnclick prices at 3000.
    /// purchasebtn1 or nextbtn1 shows according to "unlockgun1", and every other purchase or next
    /// button is hidden.
    /// </summary>
    public void gun2detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(true);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        // A stored 1 means bought and 0 means not bought; for any other value both buttons keep
        // their previous state.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun1") == 0)
        {
            purchasebtn1.SetActive(true);
            nextbtn1.SetActive(false);


        }
        nextbtn0.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.6f;
        rofPower.fillAmount = 0.62f;
        aPower.fillAmount = 0.5f;

        GunHanddle.gunnumber = 1;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(true);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);




    }
    /// <summary>
    /// Same pattern for the third gun: gunnumber 2, "unlockgun2", price 7000.
    /// </summary>
    public void gun3detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(true);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun2") == 0)
        {
            purchasebtn2.SetActive(true);
            nextbtn2.SetActive(false);


        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.7f;
        rofPower.fillAmount = 0.7f;
        aPower.fillAmount = 0.6f;

        GunHanddle.gunnumber = 2;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(true);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// Same pattern for the fourth gun: gunnumber 3, "unlockgun3", price 12000.
    /// </summary>
    public void gun4detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(true);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun3") == 0)
        {
            purchasebtn3.SetActive(true);
            nextbtn3.SetActive(false);


        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.8f;
        rofPower.fillAmount = 0.85f;
        aPower.fillAmount = 0.66f;

        GunHanddle.gunnumber = 3;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(true);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// Same pattern for the fifth gun: gunnumber 4, "unlockgun4", price 22000.
    /// </summary>
    public void gun5detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(true);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun4") == 0)
        {
            purchasebtn4.SetActive(true);
            nextbtn4.SetActive(false);


        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn5.SetActive(false);

        damagePower.fillAmount = 0.9f;
        rofPower.fillAmount = 0.9f;
        aPower.fillAmount = 0.86f;

        GunHanddle.gunnumber = 4;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(true);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// Same pattern for the sixth gun: gunnumber 5, "unlockgun5", price 35000, with the highest bar
    /// values.
    /// </summary>
    public void gun6detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(true);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun5") == 0)
        {
            purchasebtn5.SetActive(true);
            nextbtn5.SetActive(false);


        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);

        damagePower.fillAmount = 0.92f;
        rofPower.fillAmount = 0.89f;
        aPower.fillAmount = 0.95f;

        GunHanddle.gunnumber = 5;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(true);
    }
    /// <summary>
    /// Hides every gun panel except the first, which stays visible only while the gun screen is
    /// active.
    /// </summary>
    public void GunHide()
    {

        if (gunselection == false)
        {
            gun1Detail.SetActive(false);
        }
        else
        {
            gun1Detail.SetActive(true);
        }
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// Switches to level selection: plays the click, restarts bg3, sets levelSelection so Update
    /// sends Escape to startbtnclick2, and shows the level buttons and first camera.
    /// </summary>
    public void menustartbtn()
    {


        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        bg3.Play();
        firstCamera.GetComponent<Camera>().enabled = true;
        gunselection = false;
        levelSelection = true;
        menuCamera.SetActive(false);
        shopManagerGm.SetActive(false);
        ShowTargetGm();
        secondcamera.SetActive(false);
        menuButtonGm.SetActive(false);
        levelButtonGm.SetActive(true);
        firstCamera.SetActive(true);
    }
    /// <summary>
    /// Raises the music level by 0.071 per click unless it is already above 0.929. For example,
    /// from 0.5, seven clicks reach about 0.997 and the next click changes nothing. The value is
    /// saved and applied to both music sources.
    /// </summary>
    public void MusicIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {

            bar.fillAmount = bar.fillAmount + 0.071f;
        }


        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.audio.volume = PlayerPrefs.GetFloat("music");
        cam3.audio.volume = PlayerPrefs.GetFloat("music");
        // Only an exact 0 counts as off for the icons.
        if (cam.audio.volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);

        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }
    }

    /// <summary>
    /// Clicking the "on" icon mutes music: the bar and the saved level go to 0 and the off icon
    /// shows. The click itself plays at the sound level, not the music level.
    /// </summary>
    public void music_on_btn_click(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
            bar.fillAmount = 0f;

        cam.audio.volume = 0f;
        cam3.audio.volume = 0f;
        PlayerPrefs.SetFloat("music", bar.fillAmount);

        // The volumes are re-read from the saved key, so the sources end at the value just stored.
        cam.audio.volume = PlayerPrefs.GetFloat("music");
        cam3.audio.volume = PlayerPrefs.GetFloat("music");
        if (PlayerPrefs.GetFloat("music") == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);

        }
    }

    /// <summary>
    /// Clicking the "off" icon sets music to full: the bar, both sources and the saved level become
    /// 1 and the on icon shows.
    /// </summary>
    public void music_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1;
        cam.audio.volume = 1;
        cam3.audio.volume = 1;
        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.audio.volume = PlayerPrefs.GetFloat("music");
        cam3.audio.volume = PlayerPrefs.GetFloat("music");

        if (PlayerPrefs.GetFloat("music") == 1)
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);

        }
    }

    /// <summary>
    /// Lowers the music level by 0.071 unless it is below 0.071. From 0.5, seven clicks leave about
    /// 0.003, which stays above 0 because a further step is refused. The icons are not updated
    /// here.
    /// </summary>
    public void MusicDecrease(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {

            bar.fillAmount = bar.fillAmount - 0.071f;
        }


        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.audio.volume = PlayerPrefs.GetFloat("music");
        cam3.audio.volume = PlayerPrefs.GetFloat("music");
    }

    /// <summary>
    /// Clicking the "on" icon sets cam2 and the saved sound level to 0. Later click sounds read that
    /// key and so play silent.
    /// </summary>
    public void sound_on_btn_click(Image bar)
    {
        // The click plays at the sound level read before this change.
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

            bar.fillAmount = 0f;

        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        cam2.audio.volume = PlayerPrefs.GetFloat("sound");
        if (PlayerPrefs.GetFloat("sound") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
    }

    /// <summary>
    /// Clicking the "off" icon sets sound to full: the bar, cam2 and the saved level become 1 and
    /// the on icon shows.
    /// </summary>
    public void sound_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1;
        cam2.audio.volume = 1;
        PlayerPrefs.SetFloat("sound", bar.fillAmount);

        cam2.audio.volume = PlayerPrefs.GetFloat("sound");
        if (PlayerPrefs.GetFloat("sound") == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);

        }
    }

    /// <summary>
    /// Raises the sound level by 0.071 with the same 0.929 limit as music, and always shows the
    /// sound-on icon. This click plays at cam2's position.
    /// </summary>
    public void soundIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {
            bar.fillAmount = bar.fillAmount + 0.071f;
        }
        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        soundon.SetActive(true);
        soundoff.SetActive(false);
        cam2.audio.volume = PlayerPrefs.GetFloat("sound");
    }
    /// <summary>
    /// Lowers the sound level by 0.071, refusing a step that would go below 0; the icons are left
    /// as they are.
    /// </summary>
    public void soundDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {

            bar.fillAmount = bar.fillAmount - 0.071f;

        }
        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        cam2.audio.volume = PlayerPrefs.GetFloat("sound");
    }

    /// <summary>
    /// Opens settings and sets settingDialog, so Update sends Escape to settingclosebtnclick
    /// instead of the quit dialog.
    /// </summary>
    public void SettingBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingDialog = true;
        menuButtonGm.SetActive(false);
        title.SetActive(false);
        settingGO.SetActive(true);
    }
    /// <summary>
    /// Closes settings and restores the main menu buttons and title.
    /// </summary>
    public void settingclosebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        settingDialog = false;

    }
    /// <summary>
    /// Leaves the gun screen: clears the gun choice and store mode and restarts bg3.
    /// </summary>
    public void backtomenu()
    {

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        gunselection = false;
        GunHanddle.gunnumber = 0;
        bg3.Play();
        store = false;
        // Calls Start again to rebuild every panel from the static flags. With gunselection now
        // false this lands on the main menu, or on level selection if levelSelection is still
        // true.
        Start();
    }
    /// <summary>
    /// Toggles the quit dialog and hides the menu buttons, title and cash while it is open.
    /// </summary>
    public void ExitBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = !quitDialog;
        if (quitDialog == true)
        {
            quitGO.SetActive(true);
            menuButtonGm.SetActive(false);
            title.SetActive(false);
            cash.SetActive(false);
        }
        else
        {
            quitGO.SetActive(false);
            menuButtonGm.SetActive(true);
            title.SetActive(true);
            cash.SetActive(true);
        }
    }
    /// <summary>
    /// Plays the click and quits the application.
    /// </summary>
    public void yesbtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Application.Quit();
    }
    /// <summary>
    /// Closes the quit dialog and sets quitDialog to false, so the next Escape or ExitBtnClick
    /// opens it again.
    /// </summary>
    public void nobtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = false;
        quitGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        cash.SetActive(true);
    }
    /// <summary>
    /// Plays the click and opens a store listing page in the browser.
    /// </summary>
    public void morebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }
    /// <summary>
    /// Plays the click and shares a store link through SocialNetworks.ShareURL.
    /// </summary>
    public void sharebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        SocialNetworks.ShareURL("Target City Sniper 2016:", "https://play.google.com/store/apps/details?id=com.target.citysniper.shooting3dgames");
    }
    /// <summary>
    /// Opens the store listing page without a click sound.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.target.citysniper.shooting3dgames");
    }
    /// <summary>
    /// Shows all ten level buttons and the back button, as used by level selection.
    /// </summary>
    public void ShowTargetGm()
    {

        L1.SetActive(true);
        L2.SetActive(true);
        L3.SetActive(true);
        L4.SetActive(true);
        L5.SetActive(true);
        L6.SetActive(true);
        L7.SetActive(true);
        L8.SetActive(true);
        L9.SetActive(true);
        L10.SetActive(true);
        backToMenu.SetActive(true);
    }
    /// <summary>
    /// Hides all ten level buttons and the back button; the main menu and gun screen call it.
    /// </summary>
    public void HideTargetGM()
    {
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        backToMenu.SetActive(false);
    }
    /// <summary>
    /// Called by Invoke from each PlaybtnClick handler. It requests an interstitial through
    /// AdsManager only when "adfree" is 0, which is also the default when the key is missing, and
    /// only on the first call while adsShowOnce is false.
    /// </summary>
    public void heyzapads()
    {
        if (PlayerPrefs.GetInt("adfree", 0) == 0)
        {
            if (!adsShowOnce)
            {
                AdsManager.SharedObject().ShowAdmobInterstitial();

                adsShowOnce = true;
            }
        }
    }
    /// <summary>
    /// Invoke targets for the play handlers, each loading the scene with the matching level name.
    /// </summary>
    public void L1L()
    {
        Application.LoadLevel("Level1");
    }
    public void L2L()
    {
        Application.LoadLevel("Level2");
    }
    public void L3L()
    {
        Application.LoadLevel("Level3");
    }
    public void L4L()
    {
        Application.LoadLevel("Level4");
    }
    public void L5L()
    {
        Application.LoadLevel("Level5");
    }
    public void L6L()
    {
        Application.LoadLevel("Level6");
    }
    /// <summary>
    /// Shows the loading panel, requests the ad after 2 seconds and loads Level1 after 4 seconds.
    /// Invoke finds both methods by name, so renaming them breaks the calls silently.
    /// </summary>
    public void PlaybtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L1L", 4.0f);
    }
    /// <summary>
    /// Same timed sequence, ending with Level2.
    /// </summary>
    public void PlaybtnClicktwo()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L2L", 4.0f);
    }
    /// <summary>
    /// Same timed sequence, ending with Level3.
    /// </summary>
    public void PlaybtnClickthree()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L3L", 4.0f);
    }
    /// <summary>
    /// Same timed sequence, ending with Level4.
    /// </summary>
    public void PlaybtnClickfour()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L4L", 4.0f);
    }
    /// <summary>
    /// Same timed sequence, ending with Level5.
    /// </summary>
    public void PlaybtnClickfive()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L5L", 4.0f);
    }
    /// <summary>
    /// Same timed sequence, ending with Level6.
    /// </summary>
    public void PlaybtnClicksix()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Invoke("heyzapads", 2.0f);
        Invoke("L6L", 4.0f);
    }
    /// <summary>
    /// Opens a social page in the browser without a click sound.
    /// </summary>
    public void faceBookBtnClick()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }
}

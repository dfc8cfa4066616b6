/*
 * Handles one level's touch and mouse input, its on-screen GUI and its end-of-level flow, keeping
 * the round's state in static fields that other scripts can read. Start resets those statics on
 * every scene load. Update watches EnemyCounter.enemies and health to move the round into the
 * complete or over state, and passes drag input to FPSController and fire-button touches to
 * GunHanddle. OnGUI draws a fixed 1024x768 layout scaled to the screen, and its buttons pause,
 * restart, go to "mainmenu" or advance through Load_NextLevel, which writes unlock flags to
 * PlayerPrefs before loading the next scene. Time.timeScale is set to 0 whenever an overlay
 * appears and back to 1 around each scene load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Unity adds an FPSController alongside this component, so the GetComponent call in Awake has one
/// to find; GunHanddle is not required this way.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
    private GunHanddle gunHanddle;
    private FPSController FPSmotor;
    private TouchScreenVal touchMove, touchAim, touchShoot, touchZoom;
    public GameObject sliderForZoom;
    /// <summary>
    /// Static, so it keeps its value across scene loads until Start sets it back to 200; Update
    /// ends the round on the first frame it is below zero.
    /// </summary>
    public static float health;
    public Texture2D[] btn_Textures;//0 = FireNormal, 1 = FirePressed;
    /// <summary>
    /// Touches are hit-tested against this texture's screen rectangle to decide whether they press
    /// the fire button.
    /// </summary>
    public GUITexture btn_GUITexture;
    public string btn_Name;
    public Texture2D health_Bar;
    public Texture2D bgHealth;
    /// <summary>
    /// Reset to 0 in Start and drawn by OnGUI against EnemyCounter.Totalenemies.
    /// </summary>
    public static int score;
    public static float position;
    public static bool pause;
    public static bool game_Over;
    public static bool level_Complete;
    public static bool game_pause;
    /// <summary>
    /// Stays true until the first frame that sees no enemies left, so Game_Complete is started only
    /// once per level.
    /// </summary>
    bool start;
    Vector3 scale;
    public static bool startGame;
    public Font font;
    /// <summary>
    /// Set as soon as the level is found complete, which hides the pause button during the 0.1
    /// second wait before level_Complete becomes true.
    /// </summary>
    bool donot_Show;
    bool show_AD;
    // Set while an ad waits to be ready. A scene load ends the waiting coroutine with this object,
    // so the next level's Start waits for that ad again.
    static bool ad_Waiting;
    //GUIStyle
    public GUIStyle startButton, infraredButton, dis_infraredButton, zoomButton, menuButton, restartButton, resumeButton, nextButton, pauseButton;
    public Texture bgStart, bgGameOver, bgMissionComplete, bgPause;

    //For Enemies Attack After some time
    public GameObject enemyScript;
    /// <summary>
    /// Becomes true 0.2 seconds after the first press on the fire button and stays true until the
    /// next Start.
    /// </summary>
    public static bool emeniesStartAttack = false;
    public GUIStyle enemiesStyle;
    public Texture enemiesBackground;
    //Used for Animal Textures
    public AudioClip playerDeathSound;
    public Texture duckTexture;
    public Texture seagullTexture;
    public Texture eagleTexture;
    public Texture owlTexture;
    public NightVision nightVision;
    /// <summary>
    /// Mirrors nightVision.enabled; OnGUI flips both together when the infrared button is pressed.
    /// </summary>
    private bool activated;
    float originalWidth = 1024;  // define here the original resolution
    float originalHeight = 768; // you used to create the GUI contents 

    /// <summary>
    /// Runs after Awake. Every static round flag is reset here, because statics keep their values
    /// from the previous level or from a restart of the same scene.
    /// </summary>
    void Start()
    {
		activated = false;
        // Removes a scene object found by the name "Sound" when the level starts.
        Destroy(GameObject.Find("Sound"));
        emeniesStartAttack = false;
        health = 200f;
        pause = false;
        game_Over = false;
        level_Complete = false;
        game_pause = false;
        Application.targetFrameRate = 60; //Setting the targeted framerate of the game to 60.		
        score = 0;
        start = true;
        position = 3;
        startGame = true;
        show_AD = true;
        donot_Show = false;
        //left half of the screen
         touchMove = new TouchScreenVal(new Rect(0, 0, Screen.width / 2, Screen.height));

        //right half of the screen

        touchAim = new TouchScreenVal(new Rect(Screen.width / 2, 0, Screen.width, Screen.height));
        // Built in raw screen pixels, not in the scaled GUI space: on a 1920x1080 screen it starts
        // at x 1520, y 880 and is 200 pixels square.
        touchZoom = new TouchScreenVal(new Rect(Screen.width - 400, Screen.height - 200, 200, 200));

        // The second argument turns test mode off; this must run before ShowAdWhenReady polls
        // Advertisement.isReady.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // Pressing next calls Load_NextLevel and then starts ShowAdWhenReady in the same frame, so
        // ad_Waiting is true when that scene is unloaded, and the wait resumes here in the new
        // scene.
        if (ad_Waiting) StartCoroutine(ShowAdWhenReady());
    }
    /// <summary>
    /// Runs before Start and Update, so FPSmotor and gunHanddle are cached before any input is
    /// handled.
    /// </summary>
    void Awake()
    {	
        FPSmotor = GetComponent<FPSController>(); //Getting access of FPSController script.
        gunHanddle = GetComponent<GunHanddle>();//GunHanddle Script get Ref. in the object of FPSController
		// An interstitial is requested once per scene load, before the ShowInterstitial calls made
		// at game over, at completion and on menu exits.
		GoogleMobileAdsDemoScript.RequestInterstitial();
    }	
	
    void Update()
    {
        if (start)
        {
            if (EnemyCounter.enemies == 0)
            {
                // Stopping by name only affects a coroutine that this component started with the
                // same string.
                StopCoroutine("Kill");
                donot_Show = true;
                Debug.Log("Game_Complete");
                StartCoroutine("Game_Complete");
                // Cleared so that later frames with zero enemies do not start Game_Complete again.
                start = false;
            }
            // Called every frame until completion is detected.
            FPSmotor.Holdbreath(0f);
        }
        // The game_Over check makes this run once. With timeScale at 0, WaitForSeconds coroutines
        // stall, but OnGUI keeps running, so the game-over buttons still respond.
        if (health < 0.0f && game_Over == false)
        {
            PlayerDeathSound();
            
            game_Over = true;
            
            Time.timeScale = 0f;
            GoogleMobileAdsDemoScript.ShowInterstitial();
        }
        if (startGame)
        {
            // touchMove covers the left half of the screen, and its drag direction drives aiming
            // every frame while startGame is true.
            FPSmotor.Aim(touchMove.OnDragDirection(true)); //FPS motor Aim Case in FPSController Script	
        }
        if (startGame)
        {
            if (Input.touchCount > 0) //Checking the touch count.
            {
                foreach (Touch touch in Input.touches) //Looping through each touch.
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        //hittest
                        if (btn_GUITexture.HitTest(touch.position) && game_Over == false && level_Complete == false && game_pause == false)
                        {
                            //when player press the button we change to button to pressed
                            btn_GUITexture.texture = btn_Textures[1];
                            // Each new press starts its own FireOccur; all of them set the same
                            // flag, so extra presses have no further effect.
                            StartCoroutine("FireOccur");
                        }
                    }
                    // Any lifted finger, even one outside the button, restores the normal texture.
                    if (touch.phase == TouchPhase.Ended)
                    {
                        if ((game_Over == false && level_Complete == false && game_pause == false))
                        {
                            //when player up the finger we change normal button
                            btn_GUITexture.texture = btn_Textures[0];
                        }

                    }
                    // Checked for every touch phase, including Moved and Stationary, so a finger
                    // held on the button calls Shoot on every frame; the rate of fire is up to
                    // GunHanddle.
                    if (btn_GUITexture.HitTest(touch.position) && game_Over == false && level_Complete == false && game_pause == false)
                    {
                        //gun handdle shoot function
                        gunHanddle.Shoot();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this when the mouse button is released over this object's collider. On Android
    /// and iOS, Update handles shooting through touches instead.
    /// </summary>
    void OnMouseUp()
    {
        if (!IsMobile())
        { // this is used for computer  only typing
            gunHanddle.Shoot();
        }
    }
    /// <summary>
    /// All rects below use 1024x768 coordinates. On a 2048x1536 screen the scale is 2 by 2, so the
    /// pause button at (900, 75) is drawn at (1800, 150).
    /// </summary>
    void OnGUI()
    {
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // this is the scale factor
        scale.z = 1;
        // Restored at the end of the method so that other OnGUI code draws unscaled.
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if (startGame)
        {
            // The infrared toggle appears only when the "night" preference is 1 and no overlay is
            // showing. The two buttons share one rect and differ only in style, which shows the
            // current state.
            if( PlayerPrefs.GetInt("night")==1 &&  game_Over == false && level_Complete == false && game_pause == false)  //For Night Vision Infrared  Touch Button
            {
                if(!activated)
                {
                    if(GUI.Button(new Rect(35, 450, 95,112), string.Empty , dis_infraredButton))
                    {
                    activated = true;
                    nightVision.enabled = activated;
                    }
                }
                else if(GUI.Button(new Rect(35, 450, 95, 112), string.Empty , infraredButton))
                {
                    activated = false;
                    nightVision.enabled = activated;
                }
            }
            if (game_Over)//ShowGameOver GUI If Game_Is_Over
            {
                
                if (show_AD)
                {
                    show_AD = false;
                }

                // A rect of originalWidth by originalHeight fills the whole screen once the scale
                // matrix is applied.
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), bgGameOver);
                if (GUI.Button(new Rect(0, 350, 270, 68), string.Empty, restartButton))//restartButton Level
                {
                    Application.LoadLevel(Application.loadedLevel);
                    // timeScale is global and the scene load takes effect later in the frame, so
                    // resetting it after the call still unfreezes the new scene.
                    Time.timeScale = 1f;
                }
                if (GUI.Button(new Rect(0, 500, 270, 68), string.Empty, menuButton))//menuButton Level
                {
                    GoogleMobileAdsDemoScript.ShowInterstitial();
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1f;
                }
            }
            // Hidden while any overlay is shown or while completion is pending.
            if (game_Over == false && level_Complete == false && game_pause == false && donot_Show == false)
            {
                if (GUI.Button(new Rect(900, 75, 89, 100), string.Empty, pauseButton))//pause Button
                {
                    Time.timeScale = 0f;
                    game_pause = true;
                   // ShowAdWhenReady waits with yield return null, which still resumes each frame
                   // at timeScale 0, so the ad can appear while the game is paused.
                   StartCoroutine(ShowAdWhenReady());
                }
            }
            //ShowGamePause GUI if Game_Is_Pause
            if (game_pause)
            {
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), bgPause);
                if (GUI.Button(new Rect(0, 350, 270, 68), string.Empty, resumeButton))//resumeButton Level
                {
                    Time.timeScale = 1f;
                    game_pause = false;
                }
                if (GUI.Button(new Rect(0, 450, 270, 68), string.Empty, restartButton))//restartButton Level
                {
                    Time.timeScale = 1f;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(0, 550, 270, 68), string.Empty, menuButton))//menuButton Level
                {
                    GoogleMobileAdsDemoScript.ShowInterstitial();
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1f;
                }
            }
            //ShowGameComplet GUI if Game_Is_Complete
            if (level_Complete)
            {
                game_Over = false;
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), bgMissionComplete);
                if (GUI.Button(new Rect(0, 350, 270, 68), string.Empty, restartButton))//restartButton Level
                {
                    Time.timeScale = 1f;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(0, 450, 270, 68), string.Empty, nextButton))//nextButton Level
                {
                    Time.timeScale = 1f;
                    // The load happens later in the frame, so the coroutine started next still
                    // begins in this scene before it is destroyed; ad_Waiting carries the wait
                    // into the next scene.
                    Load_NextLevel();
                    StartCoroutine(ShowAdWhenReady());
                }
                if (GUI.Button(new Rect(0, 550, 270, 68), string.Empty, menuButton))//menuButton Level
                {

                    GoogleMobileAdsDemoScript.ShowInterstitial();
                    Application.LoadLevel("mainmenu");
                    Time.timeScale = 1f;
                }
            }
        }
        // The kill counter is shown only during normal play, with no overlay up.
        if (startGame &&  game_pause == false && game_Over == false && level_Complete == false)
        {
            GUI.DrawTexture(new Rect(20f, 77f, 260f, 70f), enemiesBackground);
            // Missions 1 to 4 add an animal icon over the background; any other mission value
            // draws only the background and the count.
            if(PlayerPrefs.GetInt("SelectMission")==1)
            {
                 GUI.DrawTexture(new Rect(50,77,64,64), duckTexture);
            }
            else if(PlayerPrefs.GetInt("SelectMission")==2)
            {
                 GUI.DrawTexture(new Rect(20,77,100,100), seagullTexture);
            }
            else if(PlayerPrefs.GetInt("SelectMission")==3)
            {
                 GUI.DrawTexture(new Rect(50,77,64,64), eagleTexture);
            }
            else if(PlayerPrefs.GetInt("SelectMission")==4)
            {
                 GUI.DrawTexture(new Rect(50,77,64,64 ), owlTexture);
            }
         // With a score of 3 and 10 enemies in total, this shows ": 3/10".
         GUI.Label(new Rect(130, 80, 100, 100), ": " + score+"/"+EnemyCounter.Totalenemies, enemiesStyle);
        }
         GUI.matrix = svMat;
    }
    private bool IsMobile()
    {
        // True only on Android and iOS players; the editor and desktop builds use OnMouseUp.
        return (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
    }
    /// <summary>
    /// Started by name from Update. The 0.1 second wait runs on scaled time, and only after it ends
    /// does the level freeze and the completion overlay appear.
    /// </summary>
    IEnumerator Game_Complete()
    {
        if (show_AD)
        {
            show_AD = false;
        }
        yield return new WaitForSeconds(0.1f);
        level_Complete = true;
        Time.timeScale = 0f;
        GoogleMobileAdsDemoScript.ShowInterstitial();
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so this stalls while the game is paused or over.
    /// </summary>
    IEnumerator FireOccur()
    {
        yield return new WaitForSeconds(0.2f);
        emeniesStartAttack = true;
    }
    /// <summary>
    /// Dispatches on the "SelectMission" preference from 1 to 8. Any other value loads nothing, so
    /// the next button then only resets timeScale and starts the ad wait.
    /// </summary>
    void Load_NextLevel()
    {
        switch (PlayerPrefs.GetInt("SelectMission"))
        {
            case 1:
                Un_Lock1();
                break;
            case 2:
                Un_Lock2();
                break;
            case 3:
                Un_Lock3();
                break;
            case 4:
                Un_Lock4();
                break;
            case 5:
                Un_Lock5();
                break;
            case 6:
                Un_Lock6();
                break;
            case 7:
                Un_Lock7();
                break;
            case 8:
                Un_Lock8();
                break;

        }
    }
    /// <summary>
    /// Finds which of levels 1 to 8 is in "SelectLevel", stores the next level number, and sets its
    /// unlock flag. The key and scene name depend on "night": with night 0 and SelectLevel 3, it
    /// sets SelectLevel to 4, sets Level_1_4 to 1 and loads "Game". With night set, the key is
    /// Level_1_4N and the scene is "Game_N". Level 8 leads to 9. A value outside 1 to 8 changes
    /// nothing.
    /// </summary>
    void Un_Lock1()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8;i++ )
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo Hogaya.. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_1_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    // Needed because SelectLevel was just raised: without it, the next pass (i = 4
                    // in the example) would match the new value and advance a second time.
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo Hogaya.. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_1_" + (i + 1)+"N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_2_.
    /// </summary>
    void Un_Lock2()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_2_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_2_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_3_.
    /// </summary>
    void Un_Lock3()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_3_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_3_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_4_.
    /// </summary>
    void Un_Lock4()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_4_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_4_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_5_.
    /// </summary>
    void Un_Lock5()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_5_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_5_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_6_.
    /// </summary>
    void Un_Lock6()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_6_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_6_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_7_.
    /// </summary>
    void Un_Lock7()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_7_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_7_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Same steps as Un_Lock1, with keys that start Level_8_.
    /// </summary>
    void Un_Lock8()
    {
        if (PlayerPrefs.GetInt("night") == 0)
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                   PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_8_" + (i + 1), 1);
                    Application.LoadLevel("Game");
                    break;
                }
            }
        }
        else
        {
            for (int i = 1; i <= 8; i++)
            {
                if (PlayerPrefs.GetInt("SelectLevel") == i)
                {
                    PlayerPrefs.SetInt("SelectLevel", i + 1);
                    Debug.Log("Yai Lo .. §: Saved :" + (i + 1));
                    PlayerPrefs.SetInt("Level_8_" + (i + 1) + "N", 1);
                    Application.LoadLevel("Game_N");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Plays the sound only when the "FX" preference is 0, which is also its value when the key was
    /// never saved. It plays through the AudioSource reached by the legacy audio property.
    /// </summary>
    void PlayerDeathSound()
    {
        if (PlayerPrefs.GetInt("FX") == 0)
        {
            audio.PlayOneShot(playerDeathSound);
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// Polls every frame until an ad is ready and then shows it. ad_Waiting stays true for the
    /// whole wait, so Start in a newly loaded scene can resume it.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        ad_Waiting = true;
        while (!Advertisement.isReady(null))
        {
            yield return null;
        }

        ad_Waiting = false;
        Advertisement.Show();
    }
}

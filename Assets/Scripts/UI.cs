/*
 * Drives the in-game HUD, the pause menu, the game clock and a timed roof zombie spawner. Awake
 * finds the tagged scene objects and reads the stored spawner choice. Start hides the spawners and
 * the blood overlay and picks a quality level from system memory. Update toggles pause on Escape,
 * and FixedUpdate advances the clock and switches one spawner on or off by elapsed minutes. OnGUI
 * draws the score, kills and clock, then either the play controls or the pause menu.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    private InterstitialAds interstitialAds;

    public Texture scoreTexture;
    public Texture timeTexture;
    public Texture killTexture;
    public Texture zoomTexture;
    public Texture switchTexture;
    public Texture pauseTexture;
 
    public GUIStyle ScoreStyle;
    public GUIStyle shootStyle;
  
    public GUIStyle menuStyle; 
    public GUIStyle resumeStyle;
   
    private GameObject[] roofZombie;
    private GameObject bloodSheet;
    private GameObject gunView;
    private GameObject joyStick;

    /// <summary>
    /// Minute interval for the roof spawner; FixedUpdate divides by it with the modulus operator,
    /// so it must be positive.
    /// </summary>
    public int spawnerTime=1;

    private Color myColor;
 
    private bool check = true;

    /// <summary>
    /// Spawn delay handed to the static SpawnerRoof.timeSpawn; it starts at 10.
    /// </summary>
    private float timeSpawn = 10f;

    private bool isPause;

    private int minutes;
    private float seconds;
    private bool startTimer;

    /// <summary>
    /// One-based spawner choice from PlayerPrefs "pos", default 1; roofZombie is indexed as pos -
    /// 1, so only 1 to 3 fit.
    /// </summary>
    private int pos;

    void Awake()
    {
        pos = PlayerPrefs.GetInt("pos",1);
        roofZombie = new GameObject[3];
        roofZombie[0] = GameObject.FindGameObjectWithTag("spqwner_roof_zombie_1");
        roofZombie[1] = GameObject.FindGameObjectWithTag("spqwner_roof_zombie_2");
        roofZombie[2] = GameObject.FindGameObjectWithTag("spqwner_roof_zombie_3");
     
        bloodSheet = GameObject.FindGameObjectWithTag("layer");
        gunView = GameObject.FindGameObjectWithTag("gunView");
        joyStick = GameObject.FindGameObjectWithTag("joyStick");
    }

    void Start()
    {
        startTimer = true;
        interstitialAds = (InterstitialAds)GameObject.Find("InterstitialPrefab").GetComponent("InterstitialAds");
        myColor = Color.white;

        for (int i = 0; i < roofZombie.Length; i++)
        {
            roofZombie[i].SetActive(false);
        }
        bloodSheet.SetActive(false);

        // systemMemorySize is in megabytes: under 1024 gives quality level 0, 1024 to 2047 gives
        // 2, and 2048 or more gives 5.
        int myMemory = SystemInfo.systemMemorySize;
        if (myMemory < 1024)
        {
            QualitySettings.SetQualityLevel(0);
        }
        else if (myMemory >= 1024 && myMemory < 2048)
        {
            QualitySettings.SetQualityLevel(2);
        }
        else if (myMemory >= 2048)
        {
            QualitySettings.SetQualityLevel(5);
        }

    }

    void Update()
    {
        // The Resume button in OnGUI undoes this pause the same way.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isPause)
            {
                isPause = false;
                gunView.SetActive(true);
                joyStick.SetActive(true);
              
            }
            else
            {
                isPause = true;
                gunView.SetActive(false);
                joyStick.SetActive(false);
            }
        }
    }


    void FixedUpdate()
    {
        if (startTimer)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the clock and
            // Score.currSec advance by one step per physics tick.
            seconds += Time.deltaTime;
            Score.currSec += Time.deltaTime;

            // Seconds wrap to 0 on reaching 60, so the displayed seconds stay between 0 and 59.
            if (seconds >= 60)
            {
                minutes += 1;
                seconds = 0;
            }
        }


        // With spawnerTime 2, minutes 2 and 4 enable the spawner and minute 3 disables it; minute
        // 0 always takes the else branch.
        if (minutes % spawnerTime == 0 && minutes >= spawnerTime)
        {
            if (!roofZombie[pos - 1 ].activeInHierarchy)
            {
                roofZombie[pos - 1].SetActive(true);
                bloodSheet.SetActive(true);
                // Lowered only when the spawner switches from inactive to active: 10, 8.5, 7, 5.5,
                // 4, 2.5, then 1 resets to 1.5, and each later switch resets to 1.5 again.
                timeSpawn -= 1.5f;
                if (timeSpawn <= 1)
                {
                    timeSpawn = 1.5f;
                }
            
            }
            SpawnerRoof.timeSpawn = timeSpawn;
        }
        else
        {
            roofZombie[pos - 1].SetActive(false);
            bloodSheet.SetActive(false);
        }
    }

    void OnGUI()
    {
        // Rects below use an 800x480 virtual canvas that the GUI matrix stretches to the real
        // screen.
        float scaleX = Screen.width / 800.0f;
        float scaleY = Screen.height / 480.0f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));

        GUI.DrawTexture(new Rect(10, 10, 40, 40), scoreTexture);
        GUI.Label(new Rect(55, 10, 120, 50), "" + Score.currScore, ScoreStyle);
        
        GUI.DrawTexture(new Rect(680, 10, 20, 40), killTexture);
        GUI.Label(new Rect(725, 10, 100, 50), "" + Score.currKills, ScoreStyle);
        
        GUI.DrawTexture(new Rect(380, 10, 40, 40), timeTexture);
         
        // Pads minutes and whole seconds to two digits, so 3 minutes and 7.4 seconds shows as "03
        // : 07".
        if (minutes >= 10 && seconds >= 10)
        {
            GUI.Label(new Rect(430, 10, 100, 50), "" + minutes + " : " + (int)seconds, ScoreStyle);
        }
        else if (minutes < 10 && seconds >= 10)
        {
            GUI.Label(new Rect(430, 10, 100, 50), "0" + minutes + " : " + (int)seconds, ScoreStyle);
        }
        else if (minutes >= 10 && seconds < 10)
        {
            GUI.Label(new Rect(430, 10, 100, 50), "" + minutes + " : 0" + (int)seconds, ScoreStyle);
        }
        else
            GUI.Label(new Rect(430, 10, 100, 50), "0" + minutes + " : 0" + (int)seconds, ScoreStyle);

        if (!isPause)
        {
            GUI.Button(new Rect(660, 380, 110, 80), "", shootStyle);

            GUI.DrawTexture(new Rect(480, 320, 80, 80), zoomTexture);

            if (!FPSInputControllerMobile.isZoom)
            {
                GUI.DrawTexture(new Rect(660, 80, 100, 80), switchTexture);
            }
        }
        else
        {
            GUI.DrawTexture(new Rect(120,110,600,300), pauseTexture);
            if (GUI.Button(new Rect(160, 300, 170, 50), "", menuStyle))
            {
                // Shows an interstitial ad, then loads scene index 0.
                interstitialAds.showInterstitial();
                Application.LoadLevel(0);
            }
            if (GUI.Button(new Rect(520, 300, 170, 50), "", resumeStyle))
            {
                isPause = false;
                gunView.SetActive(true);
                joyStick.SetActive(true);
               
            }
        }

    }

   
}

/*
 * Draws the in-game immediate-mode GUI: pause and sound toggles, plus pause, rules, settings and
 * results windows, each drawn by GUI.Window only while its flag is set. Start picks fonts by
 * screen height and computes the window and control rectangles once from the screen size. It then
 * spawns a background, two planks and three shirt quads from one prefab, sized to the orthographic
 * camera view. Update applies a theme requested through the static themeReset flag and drives
 * touch inertia for the rules list. Button handlers move between windows by clearing one flag and
 * setting the next, and they reset the static card lists and scores when leaving the game;
 * settings save the name, difficulty and theme to PlayerPrefs.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class ButtonScript : MonoBehaviour
{

    /// <summary>
    /// Seconds over which the rules list's fling velocity eases to zero once no single touch is
    /// moving it.
    /// </summary>
    private const float inertiaDuration = 0.5f;
    public GUIStyle customToggleSound;
    public GUIStyle customTogglePause;
    public GUIStyle customWindow;
    public GUIStyle customWindowBlack;
    public GUIStyle customButton;
    public GUIStyle customButtonJ;
    public GUIStyle customButtonQ;
    public GUIStyle customButtonK;
    public GUIStyle customScrollView;
    public GUIStyle customButtonG;
    public GUIStyle customButtonB;
    public GUIStyle customButtonR;
    public GUIStyle customText;
    public GUIStyle customEditText;
    public GUIStyle customTextWhite;
    public GameObject blackScreen;

    /// <summary>
    /// Static, so other code can preset it; OnGUI turns it into the audio mute state and the
    /// "Sound" PlayerPrefs value on every call.
    /// </summary>
    public static bool toggleSound;
    /// <summary>
    /// Works as a one-shot button: clicking sets it true, and OnGUI opens the pause window and
    /// flips it back to false in the same call.
    /// </summary>
    private bool togglePause = false;

    /// <summary>
    /// Difficulty flags, one per toggle in the settings window; setHard clears all three before the
    /// clicked one is set, keeping them exclusive.
    /// </summary>
    public static bool toggleHardJ;
    public static bool toggleHardQ = false;
    public static bool toggleHardK = false;

    /// <summary>
    /// Theme flags, kept exclusive the same way through setStyle; Update and the settings window
    /// both write them.
    /// </summary>
    public static bool toggleThemeG = false;
    public static bool toggleThemeB;
    public static bool toggleThemeR = false;

    /// <summary>
    /// Window flags read by OnGUI; the button handlers clear the current flag before setting the
    /// next, so the pause, rules and settings windows replace one another.
    /// </summary>
    private bool openWindow = false;
    private bool openWindowSettings = false;
    private bool openWindowRegulation = false;
    public static bool openWindowFin;

    public GameObject menuController;

    private int selected = -1;
    /// <summary>
    /// Fling speed of the rules list in pixels per second, taken from the last Moved touch; zero
    /// means no inertia is running.
    /// </summary>
    private float scrollVelocity;
    /// <summary>
    /// Time.time of the last Moved touch, used as the start of the inertia decay.
    /// </summary>
    private float timeTouchPhaseEnded;
    /// <summary>
    /// Shared by the GUILayout scroll view, the touch drag in DoMyWindowRegulation and the inertia
    /// in scrolling, which all write it.
    /// </summary>
    public Vector2 scrollPosition;

    /// <summary>
    /// Three sets of five materials, one set per theme; a theme change assigns a whole set to the
    /// background, big plank and three shirt quads.
    /// </summary>
    public Material greenBackground;
    public Material bigPlancaGreen;
    public Material leftGreenShirt;
    public Material rightGreenShirt;
    public Material upGreenShirt;

    public Material blueBackground;
    public Material bigPlancaBlue;
    public Material leftBlueShirt;
    public Material rightBlueShirt;
    public Material upBlueShirt;

    public Material redBackground;
    public Material bigPlancaRed;
    public Material leftRedShirt;
    public Material rightRedShirt;
    public Material upRedShirt;

    /// <summary>
    /// Assigned to the small plank in Start and not touched by the theme code, so it looks the same
    /// under every theme.
    /// </summary>
    public Material smallPlankaMaterial1;

    /// <summary>
    /// Window rectangles built in Start; OnGUI stores each GUI.Window return value back into them
    /// for the next call.
    /// </summary>
    Rect windowRect;
    Rect windowRectSettings;
    Rect windowRectRegulation;
    Rect windowRectFin;

    Rect rectPause;
    Rect rectSound;

    /*
     * Элементы окна "ПОБЕДИТЕЛИ"
     */
    Rect rectFirst;
    Rect rectSecond;
    Rect rectThird;
    Rect rectFourth;
    Rect rectFifth;
    Rect rectNewGame;
    Rect rectBack;

    /*
     * Жлементы окна "ПАУЗА"
     */
    Rect rectMenuPause;

    /*
     * Элементы окна "ПРАВИЛА"
     */
    Rect rectLayoutRegulation;

    /* ********************* */

    /*
     * Элементы жбна "ПАУЗА"
     */
    Rect rectContinue;
    Rect rectRegulations;
    Rect rectSettings;
    Rect rectMenu;

    /* ********************* */

    /*
     * Элементы окна "НАСТРОЙКИ"
     */
    Rect rectChangeName;
    Rect rectChangeNameEdit;
    Rect rectThemeLable;
    Rect rectComplexityLable;
    Rect rectB;
    Rect rectG;
    Rect rectR;
    Rect rectJ;
    Rect rectQ;
    Rect rectK;

    /* ********************* */



    static public bool gameScene = true;
    /// <summary>
    /// Cleared by the pause window's Menu button.
    /// </summary>
    static public bool scriptDontStop = true;

    public Font fontVerySmall;
    public Font fontSmall;
    public Font fontNormal;
    public Font fontLarge;

    public GameObject bgPref;
    GameObject background;
    GameObject bigPlanka;
    GameObject leftShirt;
    GameObject rightShirt;
    GameObject upShirt;
    GameObject smallPlanka;
    /// <summary>
    /// World-space size of the camera view: sy is twice the orthographic size and sx is sy times
    /// the aspect, so size 5 at aspect 1.6 gives 10 by 16 units.
    /// </summary>
    float sy, sx;

    /// <summary>
    /// Fallback name that the settings Back button restores when the name field is left empty.
    /// </summary>
    public static string stringYouNameEmpty;
    /// <summary>
    /// Request flag: Update applies gameManager.themeMenuBackground while it is set, then clears
    /// it.
    /// </summary>
    public static bool themeReset;

    void Start()
    {
        // Three tiers by screen height: up to 480 px small, 481 to 959 px normal, 960 px and up
        // large; the white rules text is one step smaller in each tier, so an 800 px tall screen
        // gets normal fonts and small white text.
        if (Screen.height <= 480)
        {
            customButton.font = fontSmall;
            customText.font = fontSmall;
            customEditText.font = fontSmall;
            customTextWhite.font = fontVerySmall;
        }
        else if (Screen.height < 960)
        {
            customButton.font = fontNormal;
            customText.font = fontNormal;
            customEditText.font = fontNormal;
            customTextWhite.font = fontSmall;
        }
        else
        {
            customButton.font = fontLarge;
            customText.font = fontLarge;
            customEditText.font = fontLarge;
            customTextWhite.font = fontNormal;
        }

        // Centred on both axes: x is 0.1875 of the width plus 0.625 of width leaves 0.1875 on the
        // right, and y is 0.21875 of the height plus 0.5625 leaves 0.21875 below.
        windowRect = new Rect(
            Screen.width / 8f + Screen.width / 16f,
            Screen.height / 8f + Screen.height / 16f + Screen.height / 32f,
            Screen.width * 0.625f,
            Screen.height * 0.5625f);

        // Screen.width / 16 is integer division, so the margin is truncated; on a 1000 px wide
        // screen it is 62 px and the window is 875 px wide.
        windowRectSettings = new Rect(
            Screen.width / 16,
            Screen.height / 16,
            Screen.width * 0.875f,
            Screen.height * 0.875f);

        windowRectRegulation = new Rect(
            Screen.width / 16,
            Screen.height / 16,
            Screen.width * 0.875f,
            Screen.height * 0.875f);

        windowRectFin = new Rect(
            Screen.width / 16,
            Screen.height / 16,
            Screen.width * 0.875f,
            Screen.height * 0.875f);

        // Coordinates are relative to the rules window, since BeginArea is called inside its
        // window function; the area stops above the Back button. On 800 by 480 it is 700 - 50 - 15
        // = 635 px wide and 420 - 120 + 15 = 315 px tall.
        rectLayoutRegulation = new Rect(Screen.width / 16,
                                                Screen.height / 16,
                                                Screen.width * 0.875f - Screen.width / 16 - Screen.height / 32,
                                                Screen.height * 0.875f - Screen.height / 4 + Screen.height / 32);

        // Most of these helpers read gameManager.buttonHeight, so it must hold its value by the
        // time Start runs.
        rectPause = GetRectPause();
        rectSound = GetRectSound();
        rectFirst = GetRectFirst();
        rectSecond = GetRectSecond();
        rectThird = GetRectThird();
        rectFourth = GetRectFourth();
        rectFifth = GetRectFifth();
        rectNewGame = GetRectNewGame();
        rectMenuPause = GetRectMenuPause();
        rectBack = GetRectBack();
        rectContinue = GetRectContinue();
        rectRegulations = GetRectRegulations();

        rectSettings = GetRectSetting();
        rectMenu = GetRectMenu();

        rectChangeName = GetRectChangeName();
        rectChangeNameEdit = GetRectChangeNameEdit();
        rectThemeLable = GetRectThemeLable();
        rectComplexityLable = GetRectComplexityLable();
        rectB = GetRectB();
        rectG = GetRectG();
        rectR = GetRectR();
        rectJ = GetRectJ();
        rectQ = GetRectQ();
        rectK = GetRectK();

        /*************************************************************/

        background = Instantiate(bgPref) as GameObject;
        // The background and big plank get no material here; it comes only from the theme code in
        // Update or the settings window.
        bigPlanka = Instantiate(bgPref) as GameObject;

        // sx and sy must be set before the plank scales and createShirds, which all read them.
        sy = Camera.mainCamera.orthographicSize * 2;
        sx = sy * Camera.mainCamera.aspect;

        // The z values 19 for the background, 18 for the shirts, 17 for the big plank and 15 for
        // the small plank put each layer at its own depth.
        background.transform.position = new Vector3(0, 0, 19);
        background.transform.localScale = new Vector3(sx, sy, 1);
        background.name = "background";

        // Texture pixels per world unit when the texture is stretched to full view width.
        // Dividing the texture height by it keeps the image's proportions. Example: 1024 px wide
        // over 16 units gives 64 px per unit, so a 256 px height becomes 4 units.
        float pixelsPerUnit = bigPlancaRed.mainTexture.width / sx;

        // Both dimensions come from the red plank texture, so the green and blue plank textures
        // are shown at the same size.
        bigPlanka.transform.localScale = new Vector3(sx, bigPlancaRed.mainTexture.height / pixelsPerUnit, 1);
        // Centre y is the bottom of the view plus half the plank height, so the plank rests on the
        // bottom edge: orthographic size 5 and height 4 give y = -3, spanning -5 to -1.
        bigPlanka.transform.position = new Vector3(0, -Camera.mainCamera.orthographicSize + (bigPlancaRed.mainTexture.height / pixelsPerUnit) / 2, 17);
        bigPlanka.name = "bigPlanka";

        // Same fit-to-width and bottom alignment as the big plank, but from the small plank
        // texture and one layer nearer at z 15.
        float pixelsPerUnitSmall = smallPlankaMaterial1.mainTexture.width / sx;
        smallPlanka = Instantiate(bgPref) as GameObject;
        smallPlanka.renderer.material = smallPlankaMaterial1;

        smallPlanka.transform.localScale = new Vector3(sx, smallPlankaMaterial1.mainTexture.height / pixelsPerUnitSmall, 1);
        smallPlanka.transform.position = new Vector3(0, -Camera.mainCamera.orthographicSize + (smallPlankaMaterial1.mainTexture.height / pixelsPerUnitSmall) / 2, 15);
        smallPlanka.name = "smallPlanka";

        // Must run after sx is set, because the side shirts are placed at plus and minus half of
        // it.
        createShirds();
    }

    void Update()
    {
        // Inertia runs only while the rules window is open; a stale scrollVelocity resumes
        // decaying the next time the window opens.
        if (openWindowRegulation)
            scrolling();

        if (themeReset)
        {
            // Value 1 loads the green set, 2 the blue set and 3 the red set; any other value loads
            // the red materials.
            switch (gameManager.themeMenuBackground)
            {
                case 1:
                    // setStyle clears all three theme flags and returns true, so this assignment
                    // leaves only the matching flag set.
                    toggleThemeG = setStyle();
                    background.renderer.material = greenBackground;
                    bigPlanka.renderer.material = bigPlancaGreen;
                    leftShirt.renderer.material = leftGreenShirt;
                    rightShirt.renderer.material = rightGreenShirt;
                    upShirt.renderer.material = upGreenShirt;
                    break;
                case 2:
                    toggleThemeB = setStyle();
                    background.renderer.material = blueBackground;
                    bigPlanka.renderer.material = bigPlancaBlue;
                    leftShirt.renderer.material = leftBlueShirt;
                    rightShirt.renderer.material = rightBlueShirt;
                    upShirt.renderer.material = upBlueShirt;
                    break;
                case 3:
                    toggleThemeR = setStyle();
                    background.renderer.material = redBackground;
                    bigPlanka.renderer.material = bigPlancaRed;
                    leftShirt.renderer.material = leftRedShirt;
                    rightShirt.renderer.material = rightRedShirt;
                    upShirt.renderer.material = upRedShirt;
                    break;
                default:
                    toggleThemeG = setStyle();
                    background.renderer.material = redBackground;
                    bigPlanka.renderer.material = bigPlancaRed;
                    leftShirt.renderer.material = leftRedShirt;
                    rightShirt.renderer.material = rightRedShirt;
                    upShirt.renderer.material = upRedShirt;
                    break;
            }
            // Cleared so the materials are reassigned once per request rather than on every frame.
            themeReset = false;
        }
    }

    /// <summary>
    /// With exactly one touch it records fling speed; with zero touches or several it lets the
    /// recorded speed decay over inertiaDuration.
    /// </summary>
    void scrolling()
    {
        if (Input.touchCount == 1)
        {
            // Only the first touch matters here, since this branch requires exactly one.
            Touch t = Input.touches[0];
            // A new touch stops any running fling at once.
            if (t.phase == TouchPhase.Began)
                scrollVelocity = 0;
            else if (t.phase == TouchPhase.Canceled)
                selected = -1;
            else if (t.phase == TouchPhase.Moved)
            {
                selected = -1;
                // Pixels per second: a move of 12 px over a 0.02 s touch interval gives 600.
                scrollVelocity = t.deltaPosition.y / Mathf.Abs(t.deltaTime);
                timeTouchPhaseEnded = Time.time;
            }
        }
        else
        {
            // Any frame without exactly one touch goes through the decay branch.
            selected = -1;
            if (scrollVelocity != 0.0f)
            {
                // Elapsed time since the last move, as a fraction of inertiaDuration. Lerp clamps
                // t to 0..1, so the velocity reaches zero at t = 1, which is 0.5 s.
                float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
                float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
                // With scrollVelocity 600 and 0.25 s elapsed, t is 0.5 and the frame velocity 300,
                // so a 0.016 s frame moves the list 4.8 px.
                scrollPosition.y += frameVelocity * Time.deltaTime;
                // Once t reaches 1 the velocity has eased to zero, so the inertia stops.
                if (t >= 1)
                {
                    scrollVelocity = 0;
                }
            }
        }
    }

    /// <summary>
    /// Builds the three shirt quads from bgPref, sized from the card dimensions in
    /// NewCreateCardPrefab and placed at the left edge, the right edge and above the top edge of
    /// the view.
    /// </summary>
    void createShirds()
    {
        /*левый щит, резкт загиб*/
        float distZToCard = 18;
        float heightCard = NewCreateCardPrefab.heightCard;
        float sideRatio = 1.12f;

        // Side shirt width is the card height divided by 1.12, so a card 2.24 units tall gives
        // 2-unit-wide side shirts.
        float widthShird = heightCard / sideRatio;
        float widthCard = NewCreateCardPrefab.widthCard;
        float upRatio = 1.58f;
        // Top shirt height is the card width times 1.58.
        float heightShirt = widthCard * upRatio;

        // Centred on the left edge of the view, so half the quad hangs outside it; y puts its
        // bottom at 0.
        Vector3 point1 = new Vector3(-sx / 2.0f,
                                    heightCard / 2.0f,
                                    distZToCard);
        Quaternion quaternion = Quaternion.Euler(0.0F, 0.0F, 0.0F);

        leftShirt = Instantiate(bgPref, point1, quaternion) as GameObject;
        // The negative x scale mirrors the quad horizontally.
        leftShirt.transform.localScale = new Vector3(-widthShird, heightCard, 1);
        leftShirt.name = "leftShird";

        Vector3 point2 = new Vector3(sx / 2.0f,
                                     heightCard / 2.0f,
                                     distZToCard);

        // Mirror image of the left shirt, centred on the right edge.
        rightShirt = Instantiate(bgPref, point2, quaternion) as GameObject;
        rightShirt.transform.localScale = new Vector3(-widthShird, heightCard, 1);
        rightShirt.name = "rightShird";

        // The centre sits 0.15 of the shirt height above the top edge, so only the lower 0.35 of
        // the quad is visible.
        Vector3 point3 = new Vector3(0,
                                     Camera.mainCamera.orthographicSize + 0.15f * heightShirt,
                                     distZToCard);

        upShirt = Instantiate(bgPref, point3, quaternion) as GameObject;
        upShirt.transform.localScale = new Vector3(-widthCard, heightShirt, 1);
        upShirt.name = "upShird";
    }

    /// <summary>
    /// Unity may call this several times per frame, once per GUI event, so everything here,
    /// including the PlayerPrefs writes, repeats on each call.
    /// </summary>
    void OnGUI()
    {
        if (gameScene)
        {
            // The toggles are drawn only while gameScene is true, which the Menu buttons clear.
            togglePause = GUI.Toggle(rectPause, togglePause, string.Empty, customTogglePause);
            toggleSound = GUI.Toggle(rectSound, toggleSound, string.Empty, customToggleSound);
        }

        // Opening pause shows the black screen and disables NewCreateCardPrefab; the Continue
        // button in DoMyWindow reverses all of this.
        if (togglePause)
        {
            openWindow = true;
            togglePause = !togglePause;

            gameManager.blackScreenOb.active = true;

            GetComponent<NewCreateCardPrefab>().enabled = false;
        }
        // The PlayerPrefs value is written on every call, not only when the toggle changes.
        if (toggleSound)
        {
            audio.mute = false;
            PlayerPrefs.SetInt("Sound", 1);
        }
        else
        {
            audio.mute = true;
            PlayerPrefs.SetInt("Sound", 0);
        }

        // Each flag is checked on its own in the order results, pause, rules, settings, and each
        // window is drawn with ID 0.
        if (openWindowFin)
            windowRectFin =
            GUI.Window(0, windowRectFin, DoMyWindowFin, string.Empty, customWindow);

        if (openWindow)
            windowRect =
            GUI.Window(0, windowRect, DoMyWindow, string.Empty, customWindow);

        if (openWindowRegulation)
            windowRectRegulation =
            GUI.Window(0, windowRectRegulation, DoMyWindowRegulation, string.Empty, customWindow);

        if (openWindowSettings)
            windowRectSettings =
                GUI.Window(0, windowRectSettings, DoMyWindowSettings, string.Empty, customWindow);
    }

    /// <summary>
    /// The button is width/8 wide and height/13 tall, and it sits width/16 from the right edge.
    /// </summary>
    Rect GetRectPause()
    {
        float widthRect = Screen.width / 8;
        float space = Screen.width / 16;
        float heightRect = Screen.height / 13;
        float spaceH = Screen.height / 26;

        // On 800 by 480 the values are 100, 50, 36 and 18, so the button spans x 650 to 750; 480 /
        // 13 truncates to 36.
        float x = Screen.width - widthRect - space;
        float y = spaceH;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectSound()
    {
        float widthRect = Screen.width / 8;
        // The extra width/8 + width/32 shifts this button left of the pause button with a width/32
        // gap: on an 800 px screen x is 525, so it ends at 625 and pause starts at 650.
        float space = Screen.width / 16 + Screen.width / 8 + Screen.width / 32;
        float heightRect = Screen.height / 13;
        float spaceH = Screen.height / 26;

        float x = Screen.width - widthRect - space;
        float y = spaceH;

        return new Rect(x, y, widthRect, heightRect);
    }

    /*
     * Окно "ПОБЕДИТЕЛИ"
     */
    void DoMyWindowFin(int windowID)
    {
        // listWinner must hold at least four entries, since indices 0 to 3 are read on every call;
        // each row shows the name and value separated by a space.
        GUI.Label(rectFirst, 
                NewCreateCardPrefab.listWinner[0].name + " " + NewCreateCardPrefab.listWinner[0].value, 
                customEditText);
        GUI.Label(rectSecond,
                NewCreateCardPrefab.listWinner[1].name + " " + NewCreateCardPrefab.listWinner[1].value,
                customEditText);
        GUI.Label(rectThird,
                NewCreateCardPrefab.listWinner[2].name + " " + NewCreateCardPrefab.listWinner[2].value,
                customEditText);
        GUI.Label(rectFourth,
                NewCreateCardPrefab.listWinner[3].name + " " + NewCreateCardPrefab.listWinner[3].value,
                customEditText);

        // Entry 0 is treated as the winner: the win text shows only when its name equals the
        // player's current name.
        if (NewCreateCardPrefab.listWinner[0].name.Equals(gameManager.stringYouName))
            GUI.Label(rectFifth, gameManager.strWin, customText);
        else 
            GUI.Label(rectFifth, gameManager.strLos, customText);

        // New Game keeps the game scene and re-enables NewCreateCardPrefab; it resets the static
        // card lists, round and total scores, depth and start, and sets newGame.
        if (GUI.Button(rectNewGame, gameManager.strNewGame, customButton))
        {
            GetComponent<NewCreateCardPrefab>().enabled = true;
            openWindowFin = false;
            NewCreateCardPrefab.gameMode = 1;
            NewCreateCardPrefab.youPlayer.Clear();
            NewCreateCardPrefab.stol.Clear();
            NewCreateCardPrefab.leftPlayer.Clear();
            NewCreateCardPrefab.rightPlayer.Clear();
            NewCreateCardPrefab.upPlayer.Clear();
            NewCreateCardPrefab.bita.Clear();
            NewCreateCardPrefab.cardE.Clear();

            TextMeshScripts.player1ScoreValue = 0;
            TextMeshScripts.player2ScoreValue = 0;
            TextMeshScripts.player3ScoreValue = 0;
            TextMeshScripts.yourScoreValue = 0;

            TextMeshScripts.player1ScoreGlobal = 0;
            TextMeshScripts.player2ScoreGlobal = 0;
            TextMeshScripts.player3ScoreGlobal = 0;
            TextMeshScripts.yourScoreGlobal = 0;

            NewCreateCardPrefab.newGame = true;

            NewCreateCardPrefab.depth = 14;
            NewCreateCardPrefab.start = false;
        }

        // Back to Menu activates menuController and hides the in-game toggles through gameScene.
        // It destroys the three cardL, cardR and cardU objects and resets the same static state as
        // New Game.
        if (GUI.Button(rectBack, gameManager.strMenu, customButton))
        {
            openWindowFin = false;
            GetComponent<NewCreateCardPrefab>().enabled = true;
            menuController.active = true;
            /*
              * some step for open another scene
              */
            gameManager.themeResetMenu = true;
            gameScene = false;
            gameManager.twoGame = true;

            Destroy(NewCreateCardPrefab.cardL);
            Destroy(NewCreateCardPrefab.cardR);
            Destroy(NewCreateCardPrefab.cardU);

            NewCreateCardPrefab.gameMode = 1;
            NewCreateCardPrefab.youPlayer.Clear();
            NewCreateCardPrefab.stol.Clear();
            NewCreateCardPrefab.leftPlayer.Clear();
            NewCreateCardPrefab.rightPlayer.Clear();
            NewCreateCardPrefab.upPlayer.Clear();
            NewCreateCardPrefab.bita.Clear();
            NewCreateCardPrefab.cardE.Clear();

            TextMeshScripts.player1ScoreValue = 0;
            TextMeshScripts.player2ScoreValue = 0;
            TextMeshScripts.player3ScoreValue = 0;
            TextMeshScripts.yourScoreValue = 0;

            TextMeshScripts.player1ScoreGlobal = 0;
            TextMeshScripts.player2ScoreGlobal = 0;
            TextMeshScripts.player3ScoreGlobal = 0;
            TextMeshScripts.yourScoreGlobal = 0;
            /****************************************/

            NewCreateCardPrefab.depth = 14;
            NewCreateCardPrefab.start = false;
        }
    }
    /**********************/

    /*
     * Окно "ПРАВИЛА"
     */
    void DoMyWindowRegulation(int windowID)
    {
        // The area and scroll view use window-relative coordinates, so they move with the window.
        GUILayout.BeginArea(rectLayoutRegulation);
        // customText serves as the style for both scrollbars.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, customText, customText);

        // Each rule block is a header in customText, a body in customTextWhite and a
        // gameManager.enter label used as a spacer.
        GUILayout.Label(gameManager.mode0_header, customText);
        GUILayout.Label(gameManager.mode0, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.round1, customText);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode1_header, customText);
        GUILayout.Label(gameManager.mode1, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode2_header, customText);
        GUILayout.Label(gameManager.mode2, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode3_header, customText);
        GUILayout.Label(gameManager.mode3, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode4_header, customText);
        GUILayout.Label(gameManager.mode4, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode5_header, customText);
        GUILayout.Label(gameManager.mode5, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode6_header, customText);
        GUILayout.Label(gameManager.mode6, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode7_header, customText);
        GUILayout.Label(gameManager.mode7, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        // A second section begins here, headed by round8, and it reuses mode1 text before the
        // mode8 onward blocks.
        GUILayout.Label(gameManager.round8, customText);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode1_header, customText);
        GUILayout.Label(gameManager.mode1, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode8_header, customText);
        GUILayout.Label(gameManager.mode8, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode9_header, customText);
        GUILayout.Label(gameManager.mode9, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode9_header, customText);
        GUILayout.Label(gameManager.mode9, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode10_header, customText);
        GUILayout.Label(gameManager.mode10, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode11_header, customText);
        GUILayout.Label(gameManager.mode11, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode12_header, customText);
        GUILayout.Label(gameManager.mode12, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode13_header, customText);
        GUILayout.Label(gameManager.mode13, customTextWhite);
        GUILayout.Label(gameManager.enter, customText);

        GUILayout.Label(gameManager.mode14_header, customText);
        GUILayout.Label(gameManager.mode14, customTextWhite);

        GUILayout.EndScrollView();

        /* Support Scroll View*/
        if (Event.current.type == EventType.Repaint)
        {
            // After EndScrollView this is the scroll view's own rect; the Repaint check matters
            // because layout data is only final during that event.
            Rect lastRect = GUILayoutUtility.GetLastRect();
            // Every touch is tested, so two fingers inside the list both add their movement.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch t = Input.GetTouch(i);
                Vector2 pos = t.position;

                // invert the y
                pos.y = Screen.height - pos.y;

                // Converts to the window's GUI space so the point can be compared with lastRect.
                Vector2 guiPos = GUIUtility.ScreenToGUIPoint(pos);

                if (lastRect.Contains(guiPos))
                {
                    if (t.phase == TouchPhase.Moved)
                    {
                        // The delta is scaled from the touch interval to the frame time, and
                        // subtracting the converted zero point leaves a pure offset: a 10 px move
                        // over 0.032 s at a 0.016 s frame adds 5 px.
                        Vector2 guiDeltaPos = GUIUtility.ScreenToGUIPoint(t.deltaPosition * (Time.deltaTime / t.deltaTime))
                                                  - GUIUtility.ScreenToGUIPoint(Vector2.zero);

                        // This drag adds to the inertia that scrolling applies in Update.
                        scrollPosition += guiDeltaPos;
                    }
                }
            }
        }

        /* End Support Scroll View*/
        GUILayout.EndArea();

        // Back returns to the pause window rather than to the game.
        if (GUI.Button(rectBack, gameManager.strBack, customButton))
        {
            openWindowRegulation = false;
            openWindow = true;
        }
    }

    /* ******************** */



    /*
     * Окно "ПАУЗА"
     */
    void DoMyWindow(int windowID)
    {
        // Continue undoes the pause step in OnGUI: it closes the window, re-enables
        // NewCreateCardPrefab and hides the black screen.
        if (GUI.Button(rectContinue, gameManager.strContinue, customButton))
        {
            openWindow = false;
            GetComponent<NewCreateCardPrefab>().enabled = true;
            gameManager.blackScreenOb.active = false;
        }

        // The black screen and the disabled card script stay as they are while the rules are
        // shown.
        if (GUI.Button(rectRegulations, gameManager.strRules, customButton))
        {
            openWindow = false;
            openWindowRegulation = true;
        }

        // As with rules, the game stays paused while the settings window is open.
        if (GUI.Button(rectSettings, gameManager.strSettings, customButton))
        {
            openWindow = false;
            openWindowSettings = true;
        }

        // Menu re-enables NewCreateCardPrefab, activates menuController and hides the in-game
        // toggles. It then destroys the card objects and resets the static game state and scores.
        if (GUI.Button(rectMenuPause, gameManager.strMenu, customButton))
        {
            openWindow = false;
            scriptDontStop = false;
            GetComponent<NewCreateCardPrefab>().enabled = true;
            menuController.active = true;
            /*
              * some step for open another scene
              */
            gameManager.themeResetMenu = true;
            gameScene = false;
            gameManager.twoGame = true;

            // The cardE objects are destroyed before cardE.Clear below, because after the clear
            // the list no longer holds them.
            foreach (GameObject g in NewCreateCardPrefab.cardE)
            {
                Destroy(g);
            }

            Destroy(NewCreateCardPrefab.cardL);
            Destroy(NewCreateCardPrefab.cardR);
            Destroy(NewCreateCardPrefab.cardU);

            NewCreateCardPrefab.gameMode = 1;
            NewCreateCardPrefab.youPlayer.Clear();
            NewCreateCardPrefab.stol.Clear();
            NewCreateCardPrefab.leftPlayer.Clear();
            NewCreateCardPrefab.rightPlayer.Clear();
            NewCreateCardPrefab.upPlayer.Clear();
            NewCreateCardPrefab.bita.Clear();
            NewCreateCardPrefab.cardE.Clear();

            TextMeshScripts.player1ScoreValue = 0;
            TextMeshScripts.player2ScoreValue = 0;
            TextMeshScripts.player3ScoreValue = 0;
            TextMeshScripts.yourScoreValue = 0;

            TextMeshScripts.player1ScoreGlobal = 0;
            TextMeshScripts.player2ScoreGlobal = 0;
            TextMeshScripts.player3ScoreGlobal = 0;
            TextMeshScripts.yourScoreGlobal = 0;
            /****************************************/

            NewCreateCardPrefab.depth = 14;
            NewCreateCardPrefab.start = false;
            // The black screen is hidden here because leaving for the menu skips the Continue
            // path.
            gameManager.blackScreenOb.active = false;
        }
    }
    /*********************/

    /*
     * Окно "НАТРОЙКИ" внутри окна "ПАУЗА"
     */
    public void DoMyWindowSettings(int windowID)
    {
        // The field allows at most 40 characters.
        GUI.Label(rectChangeName, gameManager.strChangeName, customText);
        gameManager.stringYouName = GUI.TextField(rectChangeNameEdit, gameManager.stringYouName, 40, customEditText);
        // Newlines are stripped after every edit, and the name is saved to PlayerPrefs on every
        // call of this window function.
        gameManager.stringYouName = Regex.Replace(gameManager.stringYouName, @"\n", string.Empty);
        // Names over 15 characters are cut to 10 plus "...", so a 16-character name shows as 13
        // characters.
        if (gameManager.stringYouName.Length > 15)
        {
            GetComponent<TextMeshScripts>().yourName.text = gameManager.stringYouName.Substring(0, 10) + "...";
        }
        else
        {
            GetComponent<TextMeshScripts>().yourName.text = gameManager.stringYouName;
        }

        /*
         * Сохранение имени пользователя
         */
        PlayerPrefs.SetString("YouName", gameManager.stringYouName);

        GUI.Label(rectThemeLable, gameManager.strTheme, customText);
        GUI.Label(rectComplexityLable, gameManager.strComplexity, customText);





        // GUI.Toggle returns true while a toggle is on, so the selected level's block runs on
        // every call and rewrites hard and PlayerPrefs. Clicking the selected toggle returns false
        // and leaves its flag unchanged, so a level cannot be deselected, only replaced.
        if (GUI.Toggle(rectJ, toggleHardJ, string.Empty, customButtonJ))
        {
            toggleHardJ = setHard();
            // J, Q and K map to hard levels 1, 2 and 3, the same numbers saved under "Hard".
            NewCreateCardPrefab.hard = 1;

            /*
             * Сохранение сложности Игры
             */
            PlayerPrefs.SetInt("Hard", 1);
        }
        if (GUI.Toggle(rectQ, toggleHardQ, string.Empty, customButtonQ))
        {
            toggleHardQ = setHard();
            NewCreateCardPrefab.hard = 2;

            /*
             * Сохранение сложности Игры
             */
            PlayerPrefs.SetInt("Hard", 2);
        }
        if (GUI.Toggle(rectK, toggleHardK, string.Empty, customButtonK))
        {
            toggleHardK = setHard();
            NewCreateCardPrefab.hard = 3;

            /*
             * Сохранение сложности Игры
             */
            PlayerPrefs.SetInt("Hard", 3);
        }




        // Same pattern as difficulty: the selected theme's block reassigns the materials and saves
        // every call. Its number, 1 green, 2 blue, 3 red, is the one the switch in Update reads.
        if (GUI.Toggle(rectG, toggleThemeG, string.Empty, customButtonG))
        {
            toggleThemeG = setStyle();
            background.renderer.material = greenBackground;
            bigPlanka.renderer.material = bigPlancaGreen;
            leftShirt.renderer.material = leftGreenShirt;
            rightShirt.renderer.material = rightGreenShirt;
            upShirt.renderer.material = upGreenShirt;
            gameManager.themeMenuBackground = 1;

            /*
             * Сохранение темы Игры
             */
            PlayerPrefs.SetInt("Theme", 1);
        }
        if (GUI.Toggle(rectB, toggleThemeB, string.Empty, customButtonB))
        {
            toggleThemeB = setStyle();
            background.renderer.material = blueBackground;
            bigPlanka.renderer.material = bigPlancaBlue;
            leftShirt.renderer.material = leftBlueShirt;
            rightShirt.renderer.material = rightBlueShirt;
            upShirt.renderer.material = upBlueShirt;
            gameManager.themeMenuBackground = 2;

            /*
             * Сохранение темы Игры
             */
            PlayerPrefs.SetInt("Theme", 2);
        }
        if (GUI.Toggle(rectR, toggleThemeR, string.Empty, customButtonR))
        {
            toggleThemeR = setStyle();
            background.renderer.material = redBackground;
            bigPlanka.renderer.material = bigPlancaRed;
            leftShirt.renderer.material = leftRedShirt;
            rightShirt.renderer.material = rightRedShirt;
            upShirt.renderer.material = upRedShirt;
            gameManager.themeMenuBackground = 3;

            /*
             * Сохранение темы Игры
             */
            PlayerPrefs.SetInt("Theme", 3);
        }

        // Back returns to the pause window; an empty name is replaced by stringYouNameEmpty,
        // shortened by the same 15-character rule and saved.
        if (GUI.Button(rectBack, gameManager.strBack, customButton))
        {
            openWindowSettings = false;
            openWindow = true;

            if (gameManager.stringYouName.Equals(string.Empty))
            {
                gameManager.stringYouName = stringYouNameEmpty;
                if (gameManager.stringYouName.Length > 15)
                {
                    GetComponent<TextMeshScripts>().yourName.text = gameManager.stringYouName.Substring(0, 10) + "...";
                }
                else
                {
                    GetComponent<TextMeshScripts>().yourName.text = gameManager.stringYouName;
                }
                PlayerPrefs.SetString("YouName", gameManager.stringYouName);
            }
        }
    }
    /*************************/

    public static bool setHard()
    {
        // Clears all three difficulty flags; each caller assigns the true result to the flag it
        // picked, so only that one stays set.
        toggleHardK = toggleHardQ = toggleHardJ = false;

        return true;
    }

    public static bool setStyle()
    {
        // Same scheme as setHard for the three theme flags.
        toggleThemeR = toggleThemeB = toggleThemeG = false;

        return true;
    }

    /*
     * ОКНО ПОБЕДИТЕЛЕЙ
     */
    Rect GetRectFirst()
    {
        // Rows of the results window share this height, width and x, and differ only in y.
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        // On 800 by 480 the width is 800 - 200 - 50 = 550 and x is 400 - 200 - 50 - 30 = 120, in
        // window-relative coordinates.
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectSecond()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        // Rows are spaced height/8 apart, so on a 480 px screen the five rows start at y 30, 90,
        // 150, 210 and 270.
        float y = Screen.height / 16 + Screen.height / 8;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectThird()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16 + Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectFourth()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16 + Screen.height / 4 + Screen.height / 8;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectFifth()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16 + Screen.height / 2;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectScrollView()
    {
        float heightRect = Screen.height - Screen.height / 4 - Screen.height / 16 - Screen.height / 32;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }
    /******************/

    /*
     * Окно "НАСТРОЙКИ"
     */
    Rect GetRectChangeName()
    {
        // The settings labels reuse the results row x; the name label starts at height/16 and the
        // edit field below it at height/8.
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectChangeNameEdit()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width - Screen.width / 4 - Screen.width / 16;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 8;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectThemeLable()
    {
        float heightRect = gameManager.buttonHeight;
        // The theme label spans the full screen width, and the window clips it.
        float widthRect = Screen.width;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectComplexityLable()
    {
        float heightRect = gameManager.buttonHeight;
        float widthRect = Screen.width / 2;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
        float y = Screen.height / 2;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectG()
    {
        // Theme and difficulty buttons are squares height/8 on a side, centred on three columns at
        // width/4, width/2 and 3width/4, each minus width/16.
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        // On 800 by 480 the square is 60 px and the green button's x is 400 - 200 - 50 - 30 = 120;
        // the blue and red buttons land at 320 and 520.
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - widthRect / 2;
        // The theme row is at y 150 on a 480 px screen; the difficulty row below uses height/16 +
        // height/2, which is 270.
        float y = Screen.height / 16 + Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectB()
    {
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        // Centred column: 400 - 50 - 30 = 320 on an 800 px screen.
        float x = Screen.width / 2 - Screen.width / 16 - widthRect / 2;
        float y = Screen.height / 16 + Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectR()
    {
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        float x = Screen.width / 2 + Screen.width / 4 - Screen.width / 16 - widthRect / 2;
        float y = Screen.height / 16 + Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectJ()
    {
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        float x = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - widthRect / 2;
        // J, Q and K reuse the G, B and R columns on the lower row.
        float y = Screen.height / 16 + Screen.height / 2;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectQ()
    {
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        float x = Screen.width / 2 - Screen.width / 16 - widthRect / 2;
        float y = Screen.height / 16 + Screen.height / 2;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectK()
    {
        float heightRect = Screen.height / 8;
        float widthRect = heightRect;
        float x = Screen.width / 2 + Screen.width / 4 - Screen.width / 16 - widthRect / 2;
        float y = Screen.height / 16 + Screen.height / 2;

        return new Rect(x, y, widthRect, heightRect);
    }
    /***********************/

    /*
    * Окно "НОВАЯ ИГРА"
    */
    Rect GetRectNewGame()
    {
        // Half the screen wide at x width/4 - width/16, so it is centred in the 0.875-width
        // windows: on 800 px it spans 150 to 550, centred at 350.
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        float x = Screen.width / 4 - Screen.width / 16;
        // On a 480 px screen y is 480 - 120 - 30 - 15 = 315, one row above Back.
        float y = Screen.height - Screen.height / 4 - Screen.height / 16 - Screen.height / 32;

        return new Rect(x, y, widthRect, heightRect);
    }
    Rect GetRectBack()
    {
        // The results, rules and settings windows all use this rect, so their Back buttons sit at
        // y 360 on a 480 px screen.
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        float x = Screen.width / 4 - Screen.width / 16;
        float y = Screen.height - Screen.height / 4;

        return new Rect(x, y, widthRect, heightRect);
    }
    /*********************/

    /*
     * Окно "ПАУЗА"
     */
    Rect GetRectContinue()
    {
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        // x works out to width/16, which centres a half-width button in the 0.625-width pause
        // window: 50 to 450 in a 500 px window.
        float x = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
        // The four pause buttons are height/8 apart: on 480 px, Continue is at y 30, Rules 90,
        // Settings 150 and Menu 210.
        float y = Screen.height / 4 - Screen.height / 8 - Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectRegulations()
    {
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        float x = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
        float y = Screen.height / 4 - Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectSetting()
    {
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        float x = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
        float y = Screen.height / 4 + Screen.height / 8 - Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }



    Rect GetRectMenuPause()
    {
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        float x = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
        float y = Screen.height / 2 - Screen.height / 16;

        return new Rect(x, y, widthRect, heightRect);
    }

    Rect GetRectMenu()
    {
        float widthRect = Screen.width / 2;
        float heightRect = gameManager.buttonHeight;
        // On 800 by 480 this puts x at 150 and y at 300.
        float x = Screen.width / 4 - Screen.width / 16;
        float y = Screen.height / 2 + Screen.height / 8;

        return new Rect(x, y, widthRect, heightRect);
    }
    /***********************/
}

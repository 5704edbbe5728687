/*
 * Builds and runs the game's main menu with Unity's immediate-mode GUI: four menu buttons, an info
 * panel, and modal windows for continue/new game, quit, rules, settings and scores. Start measures
 * the screen, picks fonts, precomputes every layout rectangle, loads localized text and creates
 * the background and dimming quads. Update applies the saved theme and loads stored statistics
 * when themeResetMenu is set, drives touch inertia for the rules text, and opens the quit dialog
 * on Escape. OnGUI draws the buttons and whichever windows are open. The mainMenuButton flag and
 * blackScreenOb are kept in step so only one modal is active at a time. Starting play activates
 * gameController and deactivates this object, with settings and statistics persisted through
 * PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class gameManager : MonoBehaviour
{
	/// <summary>
	/// Static flag read at each game start: when true, NewCreateCardPrefab.newGame is also set
	/// before the game controller is activated.
	/// </summary>
	public static bool twoGame = false;
    /// <summary>
    /// Seconds over which the rules-window fling velocity decays linearly to zero in scrolling().
    /// </summary>
    private const float inertiaDuration = 0.5f;
    public Texture2D gameButton;
    public GameObject gameController;


    /// <summary>
    /// Full visible height of the orthographic camera in world units, filled in Awake; sx is the
    /// matching width. Both size the background and dimming quads.
    /// </summary>
    private float sy;
    private float sx;
	
    public GUIStyle customButton;
	public GUIStyle customButtonGold;
    public GUIStyle customButtonInfo;
	
	public GameObject background;
	public GameObject bgPref;
	
	public Texture2D textureNameGame;
	public Texture2D textureLogoCompany;
	
	Rect positionNameGame;
	Rect positionLogoCompany;
	
	public GUIStyle customWindow;
	
	public GUIStyle customButtonGoldRedText;
	
	public GUIStyle 		customButtonJ;
	public GUIStyle 		customButtonQ;
	public GUIStyle 		customButtonK;
	public GUIStyle 		customButtonG;
	public GUIStyle 		customButtonB;
	public GUIStyle 		customButtonR;
	
	public GUIStyle 		customText;
	public GUIStyle 		customTextCenter;
	public GUIStyle 		customEditText;
	public GUIStyle 		customTextWhite;
	public GUIStyle 		customTextWhiteR;
	
	/// <summary>
	/// Saved menu theme: 1 green, 2 blue, 3 red. Update treats any other value as red, and
	/// GetOption defaults it to 2.
	/// </summary>
	public static int themeMenuBackground = 0;
	
	
	public GUIStyle customWindowInfo;
	public GUIStyle customWindowGame;

	/// <summary>
	/// Open flags for the modal windows. While any is open, mainMenuButton is false and the main
	/// buttons are drawn disabled.
	/// </summary>
	private bool openWindowInfo;
	private bool openWindowGame;
	private bool openWindowQuit;
	private Rect windowRectInfo;
	private Rect windowRectGame;
	private Rect windowRectQuit;
	private Rect windowRectSettings;
	private Rect windowRectRegulation;
	private Rect windowRectScores;
	private bool openWindowSettings;
	private bool openWindowRegulation;
	private bool openWindowScores;
	/// <summary>
	/// Scroll offset of the rules text, changed by the layout scroll view, the touch drag in
	/// DoMyWindowRegulation and the inertia in scrolling().
	/// </summary>
	public Vector2 scrollPosition;
	public Vector2 scrollPositionScore;
	
	public static string strGame;
	public static string strRules;
	public static string strSettings;
	public static string strScores;
	public static string strBack;
	public static string strContinue;
	public static string strMoreApps;
	public static string strWebsite;
	public static string strTwitter;
	public static string strFacebook;
	public static string strChangeName;
	public static string strTheme;
	public static string strComplexity;
	public static string strNewGame;
	public static string strMenu;
	public static string playerName1;
	public static string playerName2;
	public static string playerName3;
	public static string stringYouName;
	public static string alltime;
	public static string lastgame;
	public static string total_wins;
	public static string total_los;
	public static string Max;
	public static string Min;
	public static string roundPlayed;
	
	/// <summary>
	/// Fling speed in pixels per second, measured on the last TouchPhase.Moved. timeTouchPhaseEnded
	/// is the time of that move, and inertia counts from it.
	/// </summary>
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	
	public static string enter;
	public static string mode0;
	public static string mode1;
	public static string mode2;
	public static string mode3;
	public static string mode4;
	public static string mode5;
	public static string mode6;
	public static string mode7;
	public static string mode8;
	public static string mode9;
	public static string mode10;
	public static string mode11;
	public static string mode12;
	public static string mode13;
	public static string mode14;
	public static string round1;
	public static string round8;
	public static string mode0_header;
	public static string mode1_header;
	public static string mode2_header;
	public static string mode3_header;
	public static string mode4_header;
	public static string mode5_header;
	public static string mode6_header;
	public static string mode7_header;
	public static string mode8_header;
	public static string mode9_header;
	public static string mode10_header;
	public static string mode11_header;
	public static string mode12_header;
	public static string mode13_header;
	public static string mode14_header;
	public static string strWin;
	public static string strLos;
	public static string strYes;
	public static string strNo;
	public static string strQuit;
	
	public Material greenMainMenuBackground;
	public Material blueMainMenuBackground;
	public Material redMainMenuBackground;
	public Material blackScreen;
	/// <summary>
	/// Static full-screen quad with the blackScreen material, shown behind every modal except the
	/// info panel and hidden when it closes.
	/// </summary>
	public static GameObject blackScreenOb;
	
	private string strNameTmp;
	
	private Rect rectInfo;
	private Rect rectScores;
	private Rect rectGame;
	private Rect rectNewGame;
	private Rect rectBack;
	private Rect rectLayoutRegulation;
	private Rect rectContinue;
	private Rect rectRegulations;
	private Rect rectSettings;
	private Rect rectChangeName;
	private Rect rectChangeNameEdit;
	private Rect rectThemeLable;
	private Rect rectComplexityLable;
	private Rect rectB;
	private Rect rectG;
	private Rect rectR;
	private Rect rectJ;
	private Rect rectQ;
	private Rect rectK;
	private Rect rectScrollViewScores;
	private Rect rectScrollViewSize;
	private Rect rList;
	private Rect rList2;
	private Rect rList3;
	private Rect rList4;
	private Rect rList5;
	private Rect rList6;
	private Rect rList7;
	private Rect rList8;
	private Rect rList9;
	private Rect rList10;
	private Rect rectGameLable;
	private Rect rectEmail;
	private Rect rectLoading;
	private Rect rectDrawTexture;
	
	public Font fontVerySmall;
	public Font fontSmall;
	public Font fontNormal;
	public Font fontLarge;
	
	/// <summary>
	/// Button height in pixels, proportional to screen width: 80 * Screen.width / 652, so a
	/// 1304-pixel-wide screen gives 160.
	/// </summary>
	public static float buttonHeight;
	private float kButton;
	private Material mainMenuBackgroundMaterial;
	/// <summary>
	/// Camera aspect (sx / sy), compared with texture aspects to choose which axis a background or
	/// logo must fill.
	/// </summary>
	private float kCamera;
	public string[] buttonNames;
	private string levelName;
	private AsyncOperation async;
	/// <summary>
	/// True while no modal window is open. It gates the main buttons and the Escape handler so a
	/// second window cannot open over the first.
	/// </summary>
	private bool mainMenuButton = true;
	private int selected = -1;
	private Vector2 scroller = default(Vector2);
	
	/// <summary>
	/// Statistics shown in the scores window, reloaded from PlayerPrefs in Update whenever
	/// themeResetMenu is true. Missing keys are written back as 0.
	/// </summary>
	public static int total_wins_value = 0;
	public static int total_los_value = 0;
	public static int Max_value = 0;
	public static int Min_value = 0;
	public static int last_game_you_value = 0;
	public static int last_game_player1_value = 0;
	public static int last_game_player2_value = 0;
	public static int last_game_player3_value = 0;
	/// <summary>
	/// Localized names for keys gameModRoundName1..14, so index 0 holds entry 1. The list is static
	/// and persists, so Start clears it before refilling.
	/// </summary>
	public static List<string> gameModeRoundNames = new List<string>();
	/// <summary>
	/// Static, so the ad setup in Start runs once per application run even when the menu object
	/// starts again.
	/// </summary>
	public static bool chartBoostShow = true;
	/// <summary>
	/// Static request flag: while true, the next Update reapplies the theme and difficulty toggles,
	/// rescales the background and reloads statistics, then clears it.
	/// </summary>
	public static bool themeResetMenu = true;

	void Awake()
	{
		// orthographicSize is half the view height, so doubling gives the full height. For
		// example, size 5 with aspect 0.5625 gives sy = 10 and sx = 5.625.
		sy = Camera.mainCamera.orthographicSize * 2f;
		sx = sy * Camera.mainCamera.aspect;
		// Screen.width is an int, but 652f makes this float division. The result is then inverted
		// in buttonHeight.
		kButton = 652f / Screen.width;
		buttonHeight = 80f / kButton;
	}

    void Start(){
		// Initializes the ad library, shows an interstitial and caches the more-apps page, then
		// clears the static flag so this does not repeat.
		if (chartBoostShow) {
			ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE");
			ChartBoostAndroid.showInterstitial(null);
			ChartBoostAndroid.cacheMoreApps();
			chartBoostShow = false;
		}
		
		
		// Picks fonts by screen height: up to 480 uses small, below 960 normal, otherwise large.
		// The two white label styles always get one size smaller than the rest.
		if (Screen.height <= 480) {
			customButton.font = fontSmall;
			customButtonGold.font = fontSmall;
			customButtonGoldRedText.font = fontSmall;
			customText.font = fontSmall;
			customTextCenter.font = fontSmall;
			customEditText.font = fontSmall;
			customTextWhite.font = fontVerySmall;
			customTextWhiteR.font = fontVerySmall;
		} else if(Screen.height < 960) {
			customButton.font = fontNormal;
			customButtonGold.font = fontNormal;
			customButtonGoldRedText.font = fontNormal;
			customText.font = fontNormal;
			customTextCenter.font = fontNormal;
			customEditText.font = fontNormal;
			customTextWhite.font = fontSmall;
			customTextWhiteR.font = fontSmall;
		} else {
			customButton.font = fontLarge;
			customButtonGold.font = fontLarge;
			customButtonGoldRedText.font = fontLarge;
			customText.font = fontLarge;
			customTextCenter.font = fontLarge;
			customEditText.font = fontLarge;
			customTextWhite.font = fontNormal;
			customTextWhiteR.font = fontNormal;
		}
		
		// All rectangles are computed once from the screen size at startup, so OnGUI only reads
		// them. A resolution change after Start is not reflected.
		rectInfo = GetRectInfo();
		rectScores = GetRectScores();
		rectGame = GetRectGame();
		rectNewGame = GetRectNewGame();
		rectBack = GetRectBack();
		rectContinue = GetRectContinueGame();
		rectRegulations = GetRectRegulations();
		rectSettings = GetRectSetting();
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
		
		rectScrollViewScores = GetRectScrollViewScores();
		rectGameLable = GetRectGameLable();
		rectEmail = GetRectEmail();
		
		// Content area of the scores scroll view. It is 200 wide and 0 high, so the view never
		// needs to scroll vertically.
		rectScrollViewSize = new Rect(0f, 0f, 200,0f); 
		rectLoading = GetRectLoading();
		
		// Score rows are stacked H/16 apart, each 5/8 of the screen wide with integer division.
		// For H = 800: rows at 0, 50, 100, 150, 200, then an extra H/32 gap puts rList6, the
		// last-game heading, at 275, followed by 325, 375, 425, 475.
		int rowTop = Screen.height / 16;
		rList = new Rect(0, 0, Screen.width - Screen.width/4 - Screen.width/8, rowTop); 
		rList2 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16;
		rList3 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16;
		rList4 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16;
		rList5 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16 + Screen.height / 32;
		rList6 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop =  rowTop + Screen.height / 16;
		rList7 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop =  rowTop + Screen.height / 16;
		rList8 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16;
		rList9 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		rowTop = rowTop + Screen.height / 16;
		rList10 = new Rect(0, rowTop, Screen.width - Screen.width/4 - Screen.width/8, rowTop + Screen.height / 16);
		
		// Loads sound, theme, difficulty and player name from PlayerPrefs before the first Update,
		// which relies on themeMenuBackground and hard.
		GetOption();
		
		strGame = Conf.GetLocalGUIString("Game");	
		strRules = Conf.GetLocalGUIString("Rules");		
		strSettings = Conf.GetLocalGUIString("Settings");		
		strScores = Conf.GetLocalGUIString("Scores");		
		strBack = Conf.GetLocalGUIString("Back");
		strContinue = Conf.GetLocalGUIString("Continue");
		
		strWebsite = Conf.GetLocalGUIString("Website");
		strTwitter = Conf.GetLocalGUIString("Twitter");
		strFacebook = Conf.GetLocalGUIString("Facebook");
		
		strChangeName = Conf.GetLocalGUIString("ChangeName");
		strTheme = Conf.GetLocalGUIString("Theme");
		strComplexity = Conf.GetLocalGUIString("Complexity");
		
		strNewGame = Conf.GetLocalGUIString("Newgame");
		strMenu = Conf.GetLocalGUIString("Menu");
		
		strWin = Conf.GetLocalGUIString("win");
		strLos = Conf.GetLocalGUIString("los");
		
		// Localized display names for the three opponents shown in the last-game rows.
		playerName1 = Conf.GetLocalGUIString("Oleg");
		playerName2 = Conf.GetLocalGUIString("Alex");
		playerName3 = Conf.GetLocalGUIString("Ivan");
		
		alltime = Conf.GetLocalGUIString("alltime");
		lastgame = Conf.GetLocalGUIString("lastgame");
		
		total_wins = Conf.GetLocalGUIString("total_wins");
		total_los = Conf.GetLocalGUIString("total_los");
		Max = Conf.GetLocalGUIString("Max");
		Min = Conf.GetLocalGUIString("Min");
		
		roundPlayed = Conf.GetLocalGUIString("round_played");
		
		enter = Conf.GetLocalGUIString("enter");
		
		mode0 = Conf.GetLocalGUIString("mode0");
		mode1 = Conf.GetLocalGUIString("mode1");
		mode2 = Conf.GetLocalGUIString("mode2");
		mode3 = Conf.GetLocalGUIString("mode3");
		mode4 = Conf.GetLocalGUIString("mode4");
		mode5 = Conf.GetLocalGUIString("mode5");
		mode6 = Conf.GetLocalGUIString("mode6");
		mode7 = Conf.GetLocalGUIString("mode7");
		mode8 = Conf.GetLocalGUIString("mode8");
		mode9 = Conf.GetLocalGUIString("mode9");
		mode10 = Conf.GetLocalGUIString("mode10");
		mode11 = Conf.GetLocalGUIString("mode11");
		mode12 = Conf.GetLocalGUIString("mode12");
		mode13 = Conf.GetLocalGUIString("mode13");
		mode14 = Conf.GetLocalGUIString("mode14");
		
		round1 = Conf.GetLocalGUIString("round1 header");
		round8 = Conf.GetLocalGUIString("round8 header");
		
		mode0_header = Conf.GetLocalGUIString("mode0 header");
		mode1_header = Conf.GetLocalGUIString("mode1 header");
		mode2_header = Conf.GetLocalGUIString("mode2 header");
		mode3_header = Conf.GetLocalGUIString("mode3 header");
		mode4_header = Conf.GetLocalGUIString("mode4 header");
		mode5_header = Conf.GetLocalGUIString("mode5 header");
		mode6_header = Conf.GetLocalGUIString("mode6 header");
		mode7_header = Conf.GetLocalGUIString("mode7 header");
		mode8_header = Conf.GetLocalGUIString("mode8 header");
		mode9_header = Conf.GetLocalGUIString("mode9 header");
		mode10_header = Conf.GetLocalGUIString("mode10 header");
		mode11_header = Conf.GetLocalGUIString("mode11 header");
		mode12_header = Conf.GetLocalGUIString("mode12 header");
		mode13_header = Conf.GetLocalGUIString("mode13 header");
		mode14_header = Conf.GetLocalGUIString("mode14 header");
		
		strMoreApps = Conf.GetLocalGUIString("moreApps");	
    	strQuit = Conf.GetLocalGUIString("quit");
		
		strYes = Conf.GetLocalGUIString("yes");
		strNo = Conf.GetLocalGUIString("no");
		
		gameModeRoundNames.Clear();
		// Fills the list in key order 1..14, so the list always has 14 entries when localization
		// returns a value for each.
		for (int i = 1; i <= 14; i++) {
			gameModeRoundNames.Add(Conf.GetLocalGUIString("gameModRoundName" + i));
		}
		
		// Both quads come from the same prefab. The dimming copy gets its own material, sits at z
		// = 1 (the background is placed at z = 2 in Update), is scaled to the full camera view and
		// starts hidden.
		background = Instantiate(bgPref) as GameObject;
		background.name = "menuBackground";
		blackScreenOb = Instantiate(bgPref) as GameObject;
		blackScreenOb.renderer.material = blackScreen;
		blackScreenOb.name = "blackScreenOb";
		blackScreenOb.transform.position = new Vector3(0, 0, 1);
		blackScreenOb.transform.localScale = new Vector3(sx, sy, 1);
		blackScreenOb.SetActive(false);
		
		
		float nameGameWidth = textureNameGame.width;
		float nameGameScale = nameGameWidth / Screen.width;
		// Title image is 0.75 W wide with height scaled to keep its aspect. A 512x128 texture on a
		// 480-wide screen gives scale 512/480, so height = 128 * 0.75 / 1.0667 = 90, matching
		// 360/512 * 128.
		positionNameGame = new Rect(Screen.width / 8, Screen.height / 2 - Screen.height / 8 + Screen.height / 32, Screen.width * 0.75f, (textureNameGame.height)*.75f/nameGameScale);
		
		
		float mLogoCompany = textureLogoCompany.width;
		float mLogoCompanyH = textureLogoCompany.height;
		float compareLogo = mLogoCompany / mLogoCompanyH;
		
		windowRectInfo = new Rect(0, 0,Screen.width,Screen.height);		
		positionLogoCompany = windowRectInfo;
		
		kCamera = sx/sy;
		// Fits the logo to cover the screen. A logo wider than the camera aspect fills the height
		// and overflows left and right equally, otherwise it fills the width. For 480x800 and a
		// square logo: Clx = (800 - 480) / 2 = 160, giving rect (-160, 0, 800, 800).
		if (compareLogo >= kCamera) {
			float Clx = (Screen.height * compareLogo - Screen.width) / 2;
			rectDrawTexture = new Rect(-Clx, 0, Screen.width + Clx*2, Screen.height);
		} else {
			float Cly = (Screen.width / compareLogo - Screen.height) / 2;
			rectDrawTexture = new Rect(0, -Cly, Screen.width, Screen.height + Cly*2);
		}
		
		// Square dialog 0.625 W on a side, with x = 0.1875 W so equal margins remain on both
		// sides. The quit dialog below uses the same rectangle.
		windowRectGame = new Rect(Screen.width / 8f + Screen.width / 16f, Screen.height / 4 + Screen.height/16, Screen.width * 0.625f, Screen.width * 0.625f);
		
		windowRectSettings = new Rect(Screen.width / 16, Screen.height / 16, Screen.width * 0.875f, Screen.height * 0.875f);
		
		windowRectRegulation = new Rect(Screen.width / 16, Screen.height / 16, Screen.width * 0.875f, Screen.height * 0.875f);
		
		windowRectScores = new Rect(Screen.width / 16, Screen.height / 16, Screen.width * 0.875f, Screen.height * 0.875f);
		
		// Area for the rules scroll view in window-local coordinates, leaving room at the bottom
		// for the Back button at 0.75 H.
		rectLayoutRegulation = new Rect(Screen.width / 16, Screen.height / 16, Screen.width * 0.875f - Screen.width/16 - Screen.height/32, Screen.height * 0.875f - Screen.height/4 + Screen.height/32);
		
		windowRectQuit = new Rect(Screen.width / 8f + Screen.width / 16f, Screen.height / 4 + Screen.height/16, Screen.width * 0.625f, Screen.width * 0.625f);
		
    }
	
	
	
    void Update()
    {
		if (themeResetMenu) {
			// Maps the theme to a menu background and sets the matching ButtonScript toggle from
			// setHard(). Values outside 1..3 fall back to red.
			switch (themeMenuBackground)
			{
			case 1:
				mainMenuBackgroundMaterial = greenMainMenuBackground;
				ButtonScript.toggleThemeG = ButtonScript.setHard();
				break;
			case 2:
				mainMenuBackgroundMaterial = blueMainMenuBackground;
				ButtonScript.toggleThemeB = ButtonScript.setHard();
				break;
			case 3:
				mainMenuBackgroundMaterial = redMainMenuBackground;
				ButtonScript.toggleThemeR = ButtonScript.setHard();
				break;
			default:
				mainMenuBackgroundMaterial = redMainMenuBackground;
				ButtonScript.toggleThemeR = ButtonScript.setHard();
				break;
			}
			
			// Sets the difficulty toggle matching NewCreateCardPrefab.hard. Values outside 1..3
			// fall back to the J toggle.
			switch (NewCreateCardPrefab.hard)
			{
			case 1:
				ButtonScript.toggleHardJ = ButtonScript.setHard();
				break;
			case 2:
				ButtonScript.toggleHardQ = ButtonScript.setHard();
				break;
			case 3:
				ButtonScript.toggleHardK = ButtonScript.setHard();
				break;
			default:
				ButtonScript.toggleHardJ = ButtonScript.setHard();
				break;
			}
			
			
			background.renderer.material = mainMenuBackgroundMaterial;
			float textureWidth = mainMenuBackgroundMaterial.mainTexture.width;
			float textureHeight = mainMenuBackgroundMaterial.mainTexture.height;
			float compare = textureWidth / textureHeight;
			background.transform.position = new Vector3(0, 0, 2);
			
			// Scales the quad so it covers the camera view without distortion, with a negative x
			// scale that mirrors it. With sy = 10, sx = 5.625 and a square texture, compare 1 >=
			// 0.5625 gives scale (-10, 10), wider than the 5.625 view.
			if (compare >= kCamera) {
				background.transform.localScale = new Vector3(-compare * sy, sy, 1);
			} else {
				background.transform.localScale = new Vector3(-sx, sx / compare, 1);
			}
			
			// Each statistic is read if stored, otherwise set to 0 and written back, so later
			// reads always find the key.
			if (PlayerPrefs.HasKey("total_wins_value")) {
				total_wins_value = PlayerPrefs.GetInt("total_wins_value");
			} else {
				total_wins_value = 0;
				PlayerPrefs.SetInt("total_wins_value", 0);
			}
			
			if (PlayerPrefs.HasKey("total_los_value")) {
				total_los_value = PlayerPrefs.GetInt("total_los_value");
			} else {
				total_los_value = 0;
				PlayerPrefs.SetInt("total_los_value", 0);
			}
			
			if (PlayerPrefs.HasKey("Max_value")) {
				Max_value = PlayerPrefs.GetInt("Max_value");
			} else {
				Max_value = 0;
				PlayerPrefs.SetInt("Max_value", 0);
			}
			
			if (PlayerPrefs.HasKey("Min_value")) {
				Min_value = PlayerPrefs.GetInt("Min_value");
			} else {
				Min_value = 0;
				PlayerPrefs.SetInt("Min_value", 0);
			}
			
			if (PlayerPrefs.HasKey("last_game_you_value")) {
				last_game_you_value = PlayerPrefs.GetInt("last_game_you_value");
			} else {
				last_game_you_value = 0;
				PlayerPrefs.SetInt("last_game_you_value", 0);
			}
			
			if (PlayerPrefs.HasKey("last_game_player1_value")) {
				last_game_player1_value = PlayerPrefs.GetInt("last_game_player1_value");
			} else {
				last_game_player1_value = 0;
				PlayerPrefs.SetInt("last_game_player1_value", 0);
			}
			
			if (PlayerPrefs.HasKey("last_game_player2_value")) {
				last_game_player2_value = PlayerPrefs.GetInt("last_game_player2_value");
			} else {
				last_game_player2_value = 0;
				PlayerPrefs.SetInt("last_game_player2_value", 0);
			}
			
			if (PlayerPrefs.HasKey("last_game_player3_value")) {
				last_game_player3_value = PlayerPrefs.GetInt("last_game_player3_value");
			} else {
				last_game_player3_value = 0;
				PlayerPrefs.SetInt("last_game_player3_value", 0);
			}
			
			// Cleared here so the reload happens only once per request. Code that sets the flag
			// again triggers another full reload.
			themeResetMenu = false;
			
		}	
		// Starting a game hides the background along with this object, so it is shown again on
		// every frame the menu runs.
		background.SetActive(true);
		
		if (openWindowRegulation) {
				scrolling();
		}
		
		// GetKey stays true while held, and the mainMenuButton guard stops the dialog from
		// reopening every frame. The Escape key also receives the Android back button.
		if (Input.GetKey(KeyCode.Escape) && mainMenuButton) {
			mainMenuButton = false;
			openWindowQuit = true;
			blackScreenOb.SetActive(true);
		}
		
    }
	
	/// <summary>
	/// Adds touch inertia to the rules scroll. A single moving finger records its speed, and once
	/// no single touch is active the speed decays over inertiaDuration. For example, 600 px/s with
	/// 0.25 s elapsed gives t = 0.5 and 300 px/s, so a 0.016 s frame adds 4.8 to scrollPosition.y.
	/// </summary>
	private void scrolling()
	{
		if (Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began)
			{
				scrollVelocity = 0;
			}
			else if (touch.phase == TouchPhase.Canceled)
			{
				selected = -1;
			}
			else if (touch.phase == TouchPhase.Moved)
			{
				selected = -1;
				
				// deltaPosition.y is pixels moved since the last frame and deltaTime is seconds,
				// so this is vertical speed in pixels per second. Abs keeps the sign tied to the
				// direction of movement.
				scrollVelocity = touch.deltaPosition.y / Mathf.Abs(touch.deltaTime);
				timeTouchPhaseEnded = Time.time;
			}
		}
		else
		{
			selected = -1;
				
			// Also runs with two or more fingers, because only exactly one touch counts as active
			// dragging.
			if (scrollVelocity != 0.0f)
			{
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0.0f, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				// Lerp clamps t at 1, so the speed is already zero here. Resetting it stops
				// further position updates and time calculations.
				if (t >= 1)
				{
					scrollVelocity = 0.0f;
				}
			}
		}
	}
	
    private void GetOption()
    {
        // Sound is on only when the stored value is 1. A missing key defaults to off and is saved.
        if (PlayerPrefs.HasKey("Sound"))
        {
            if (PlayerPrefs.GetInt("Sound") == 1)
                ButtonScript.toggleSound = true;
            else
                ButtonScript.toggleSound = false;
        }
        else
        {
            ButtonScript.toggleSound = false;
            PlayerPrefs.SetInt("Sound",0);
        }
		
        if (PlayerPrefs.HasKey("Theme"))
        {
            gameManager.themeMenuBackground = PlayerPrefs.GetInt("Theme");
        }
        else
        {
			gameManager.themeMenuBackground = 2;
			PlayerPrefs.SetInt("Theme",2);
        }
        if (PlayerPrefs.HasKey("Hard"))
        {
            NewCreateCardPrefab.hard = PlayerPrefs.GetInt("Hard");
        }
        else
        {
            // Default difficulty is 3, matching the K toggle.
            NewCreateCardPrefab.hard = 3;
            PlayerPrefs.SetInt("Hard",3);
        }
		
		
        // Keeps the player name in this class and in ButtonScript.stringYouNameEmpty. On first run
        // both get the localized placeholder, which is also saved.
        if (PlayerPrefs.HasKey("YouName"))
		{stringYouName = PlayerPrefs.GetString("YouName");ButtonScript.stringYouNameEmpty = PlayerPrefs.GetString("YouName");}
        else
		{stringYouName = Conf.GetLocalGUIString("empty");ButtonScript.stringYouNameEmpty = Conf.GetLocalGUIString("empty");PlayerPrefs.SetString("YouName", stringYouName);}
	}

    /// <summary>
    /// Restores the saved game mode and the four global scores before a continued game. Keys that
    /// are absent leave the current static values as they are.
    /// </summary>
    private void getRoundParam()
    {
        if (PlayerPrefs.HasKey("GameMode"))
            NewCreateCardPrefab.gameMode = PlayerPrefs.GetInt("GameMode");
        if (PlayerPrefs.HasKey("yourScoreGlobal"))
            TextMeshScripts.yourScoreGlobal = PlayerPrefs.GetInt("yourScoreGlobal");
        if (PlayerPrefs.HasKey("player1ScoreGlobal"))
            TextMeshScripts.player1ScoreGlobal = PlayerPrefs.GetInt("player1ScoreGlobal");
        if (PlayerPrefs.HasKey("player2ScoreGlobal"))
            TextMeshScripts.player2ScoreGlobal = PlayerPrefs.GetInt("player2ScoreGlobal");
        if (PlayerPrefs.HasKey("player3ScoreGlobal"))
            TextMeshScripts.player3ScoreGlobal = PlayerPrefs.GetInt("player3ScoreGlobal");
    }


    void OnGUI()
    {
		// Disabling GUI here makes the main buttons draw inert while a modal is open. It is
		// re-enabled before the windows so their controls respond.
		if (!mainMenuButton) GUI.enabled = false;
		
		if (GUI.Button(rectGame, strGame, customButton)) {
			ButtonScript.scriptDontStop = true;
			
			// A stored Continue value of 1 means a round can be resumed, so a dialog asks first.
			// Otherwise the game starts at once with the current settings.
			if (PlayerPrefs.HasKey("Continue"))
			{
				if (PlayerPrefs.GetInt("Continue") == 1)
				{
					mainMenuButton = false;
					openWindowGame = true;
					blackScreenOb.SetActive(true);
				}
				else {
					ButtonScript.themeReset = true;
					ButtonScript.gameScene = true;
					// Entering the game: flags ButtonScript, activates the game controller, and
					// deactivates the background and this menu object, which also stops its Update
					// and OnGUI.
					gameController.SetActive(true);
                    if (twoGame) NewCreateCardPrefab.newGame = true;
					background.SetActive(false);
					gameObject.SetActive(false);
				}
			}
			else {
					ButtonScript.themeReset = true;
					ButtonScript.gameScene = true;
					gameController.SetActive(true);
                    if (twoGame) NewCreateCardPrefab.newGame = true;
					background.SetActive(false);
					gameObject.SetActive(false);
			}
		}
		
		if (GUI.Button(rectRegulations, strRules, customButton)) {
				mainMenuButton = false;
				openWindowRegulation = true;
				blackScreenOb.SetActive(true);
		}
		
		if (GUI.Button(rectSettings, strSettings, customButton)) {
				mainMenuButton = false;
				openWindowSettings = true;
				blackScreenOb.SetActive(true);
		}
		
		if (GUI.Button(rectScores, strScores, customButton)) {
				mainMenuButton = false;
				openWindowScores = true;
				blackScreenOb.SetActive(true);
		}
		
		GUI.DrawTexture(positionNameGame, textureNameGame);
		
		// Opens the full-screen info panel. Unlike the other windows it does not show the dimming
		// quad, because its logo covers the whole screen.
		if (GUI.Button(rectInfo, string.Empty, customButtonInfo)) {
			mainMenuButton = false;
			openWindowInfo = true;

		}

        GUI.enabled = true;
		// Every window uses id 0, and the open flags are only ever set while no other modal is
		// open. GUI.Window returns the rectangle, assigned back so any dragging persists.
		if (openWindowGame) windowRectGame = GUI.Window(0, windowRectGame, DoMyWindowGame, string.Empty, customWindowGame);
		if (openWindowQuit) windowRectQuit = GUI.Window(0, windowRectQuit, DoMyWindowQuit, string.Empty, customWindowGame);
		if (openWindowInfo) windowRectInfo = GUI.Window(0, windowRectInfo, DoMyWindowInfo, string.Empty, customWindowInfo);
		if (openWindowRegulation) windowRectRegulation = GUI.Window(0, windowRectRegulation, DoMyWindowRegulation, string.Empty, customWindow);
		if (openWindowSettings) windowRectSettings = GUI.Window(0, windowRectSettings, DoMyWindowSettings, string.Empty, customWindow);
		if (openWindowScores) windowRectScores = GUI.Window(0, windowRectScores, DoMyWindowScores, string.Empty, customWindow);

    }
	
	void DoMyWindowScores(int windowID) {
		// Statistics table inside a fixed scroll view. Each row draws a label in two styles on the
		// same rectangle, the left-hand text and the right-hand value.
		scrollPositionScore = GUI.BeginScrollView(rectScrollViewScores, scrollPositionScore, rectScrollViewSize, false, false);
		
		GUI.Label(rList, alltime, customText);
		GUI.Label(rList2, total_wins, customTextWhite);
		GUI.Label(rList2, total_wins_value.ToString(), customTextWhiteR);
		GUI.Label(rList3, Max, customTextWhite);
		GUI.Label(rList3, Max_value.ToString(), customTextWhiteR);
		GUI.Label(rList4, total_los, customTextWhite);
		GUI.Label(rList4, total_los_value.ToString(), customTextWhiteR);
		GUI.Label(rList5, Min, customTextWhite);
		GUI.Label(rList5, Min_value.ToString(), customTextWhiteR);
		
		GUI.Label(rList6, lastgame, customText);
		// Names longer than 15 characters are shown as their first 10 plus "...". A 20-character
		// name becomes 13 characters, and a 15-character name is shown whole.
		if (stringYouName.Length > 15)
		{
		strNameTmp=stringYouName.Substring(0,10);strNameTmp = strNameTmp + "...";
		}
		else
		{
		strNameTmp=stringYouName;
		}
		GUI.Label(rList7, strNameTmp, customTextWhite);
		GUI.Label(rList7, last_game_you_value.ToString(), customTextWhiteR);
		GUI.Label(rList8, playerName1, customTextWhite);
		GUI.Label(rList8, last_game_player1_value.ToString(), customTextWhiteR);
		GUI.Label(rList9, playerName2, customTextWhite);
		GUI.Label(rList9, last_game_player2_value.ToString(), customTextWhiteR);
		GUI.Label(rList10, playerName3, customTextWhite);
		GUI.Label(rList10, last_game_player3_value.ToString(), customTextWhiteR);
		
		GUI.EndScrollView();
		if (GUI.Button(rectBack, strBack, customButtonGoldRedText) ) {
				openWindowScores = false;
				mainMenuButton = true;
				blackScreenOb.SetActive(false);
		}
	}
	void DoMyWindowRegulation(int windowID) {
		GUILayout.BeginArea(rectLayoutRegulation);
			// Rules text: mode0 under the round1 heading, then modes 1 to 7, then the round8
			// heading with mode1 shown again followed by modes 8 to 14. Each block is separated by
			// the enter string.
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, customText, customText);
				GUILayout.Label(mode0_header, customText);
				GUILayout.Label(mode0, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(round1, customText);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode1_header, customText);
				GUILayout.Label(mode1, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode2_header, customText);
				GUILayout.Label(mode2, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode3_header, customText);
				GUILayout.Label(mode3, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode4_header, customText);
				GUILayout.Label(mode4, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode5_header, customText);
				GUILayout.Label(mode5, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode6_header, customText);
				GUILayout.Label(mode6, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode7_header, customText);
				GUILayout.Label(mode7, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(round8, customText);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode1_header, customText);
				GUILayout.Label(mode1, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode8_header, customText);
				GUILayout.Label(mode8, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode9_header, customText);
				GUILayout.Label(mode9, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode10_header, customText);
				GUILayout.Label(mode10, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode11_header, customText);
				GUILayout.Label(mode11, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode12_header, customText);
				GUILayout.Label(mode12, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode13_header, customText);
				GUILayout.Label(mode13, customTextWhite);
				GUILayout.Label(enter, customText);
				GUILayout.Label(mode14_header, customText);
				GUILayout.Label(mode14, customTextWhite);
			GUILayout.EndScrollView(); 
			// Adds drag-to-scroll on the Repaint pass, when GetLastRect holds the scroll view's
			// real rectangle. Earlier layout passes return a placeholder rectangle.
			if (Event.current.type == EventType.Repaint) {
				Rect rs = GUILayoutUtility.GetLastRect();
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					Vector2 t = touch.position;
					// Touch y counts up from the bottom of the screen and GUI y counts down from
					// the top, so it is flipped before converting to window-local coordinates.
					t.y = Screen.height - t.y;
					Vector2 offset = GUIUtility.ScreenToGUIPoint(t);
					if (!rs.Contains(offset)) continue;
					if (touch.phase == TouchPhase.Moved) {
						// Rescales the touch delta from its own interval to this frame's duration.
						// Subtracting the converted origin removes the GUI translation, leaving
						// only the direction and size of the drag.
						Vector2 deltaDrag = (GUIUtility.ScreenToGUIPoint(touch.deltaPosition * Time.deltaTime / touch.deltaTime) - GUIUtility.ScreenToGUIPoint(Vector2.zero));
						scrollPosition += deltaDrag;
					}
					
				}
			}
		GUILayout.EndArea();
		
		
		
		if (GUI.Button(rectBack, strBack, customButtonGoldRedText) ) {
				openWindowRegulation = false;
				mainMenuButton = true;
				blackScreenOb.SetActive(false);

		}
    }
	
	
	/// <summary>
	/// Starts loading the scene named by levelName and yields once per frame until loading reports
	/// done, then yields the operation itself once more.
	/// </summary>
	IEnumerator _StartLoadLevel()
    {
        async = Application.LoadLevelAsync(levelName);
        while (!async.isDone)
            yield return null;

        yield return async;
    }
	
	void DoMyWindowGame(int windowID) {
		GUI.Label(rectGameLable, strContinue + "?", customTextCenter);
		
		if (GUI.Button(rectContinue, strContinue, customButtonGoldRedText)) {
			// Restores the saved mode and scores before the game controller activates, so the
			// resumed round sees them.
			getRoundParam();
			ButtonScript.themeReset = true;
			ButtonScript.gameScene = true;
			gameController.SetActive(true);
            if (twoGame) NewCreateCardPrefab.newGame = true;
			background.SetActive(false);
			gameObject.SetActive(false);
			openWindowGame = false;
			mainMenuButton = true;
			blackScreenOb.SetActive(false);
		}
		
		if (GUI.Button(rectNewGame, strNewGame, customButtonGoldRedText)) {
			ButtonScript.themeReset = true;
			ButtonScript.gameScene = true;
			gameController.SetActive(true);
            if (twoGame) NewCreateCardPrefab.newGame = true;
			background.SetActive(false);
			gameObject.SetActive(false);
			openWindowGame = false;
			mainMenuButton = true;
			blackScreenOb.SetActive(false);
			// Clearing Continue means the next Game press starts directly without this dialog.
			PlayerPrefs.SetInt("Continue",0);
		}
	}
	void DoMyWindowQuit(int windowID) {
		GUI.Label(rectGameLable, strQuit + "?", customTextCenter);
		
		// The quit dialog reuses the continue-dialog layout: Yes sits where Continue is and No
		// where New game is.
		if (GUI.Button(rectContinue, strYes, customButtonGoldRedText)) {
			Application.Quit();
		}
		
		if (GUI.Button(rectNewGame, strNo, customButtonGoldRedText)) {
			mainMenuButton = true;
			openWindowQuit = false;
			blackScreenOb.SetActive(false);
		}
	}
	
	void DoMyWindowSettings(int windowID) {
		GUI.Label(rectChangeName, strChangeName, customText);
		// Text field limited to 40 characters, with newlines stripped. The name is saved on every
		// GUI event while this window is open, not only on Back.
		stringYouName = GUI.TextField(rectChangeNameEdit, stringYouName, 40, customEditText); stringYouName = Regex.Replace( stringYouName, @"\n", String.Empty );
		
		PlayerPrefs.SetString("YouName", stringYouName);
		
		GUI.Label(rectThemeLable, strTheme, customText);
		GUI.Label(rectComplexityLable, strComplexity, customText);
		
		// GUI.Toggle returns true while the toggle is on, so the selected option's body runs on
		// every GUI event, re-saving the same choice.
		if (GUI.Toggle(rectJ, ButtonScript.toggleHardJ, string.Empty, customButtonJ)) {
			ButtonScript.toggleHardJ = ButtonScript.setHard();
            NewCreateCardPrefab.hard = 1;
			PlayerPrefs.SetInt("Hard",1);
		}
		if (GUI.Toggle(rectQ, ButtonScript.toggleHardQ, string.Empty, customButtonQ)) {
			ButtonScript.toggleHardQ = ButtonScript.setHard();
            NewCreateCardPrefab.hard = 2;
			PlayerPrefs.SetInt("Hard",2);
		}
		if (GUI.Toggle(rectK, ButtonScript.toggleHardK, string.Empty, customButtonK)) {
			ButtonScript.toggleHardK = ButtonScript.setHard();
            NewCreateCardPrefab.hard = 3;
			PlayerPrefs.SetInt("Hard",3);
		}
		
		// Theme toggles also swap the background material immediately. Without themeResetMenu, the
		// rescale for the new texture's aspect in Update does not happen.
		if (GUI.Toggle(rectG, ButtonScript.toggleThemeG, string.Empty, customButtonG)) {
			ButtonScript.toggleThemeG = ButtonScript.setStyle();
			gameManager.themeMenuBackground = 1;
			PlayerPrefs.SetInt("Theme",1);
			background.renderer.material = greenMainMenuBackground;
		}
		if (GUI.Toggle(rectB, ButtonScript.toggleThemeB, string.Empty, customButtonB)) {
			ButtonScript.toggleThemeB = ButtonScript.setStyle();
			gameManager.themeMenuBackground = 2;
			PlayerPrefs.SetInt("Theme",2);
			background.renderer.material = blueMainMenuBackground;
		}
		if (GUI.Toggle(rectR, ButtonScript.toggleThemeR, string.Empty, customButtonR)) {
			ButtonScript.toggleThemeR = ButtonScript.setStyle();
			gameManager.themeMenuBackground = 3;
			PlayerPrefs.SetInt("Theme",3);
			background.renderer.material = redMainMenuBackground;
		}
		
		if (GUI.Button(rectBack, strBack, customButtonGoldRedText) ) {
				mainMenuButton = true;
				openWindowSettings = false;
				blackScreenOb.SetActive(false);
				
				// An empty name is replaced by the localized placeholder when leaving settings, so
				// the scores table and later reads never show a blank name.
				if (stringYouName.Equals(string.Empty)) {
					stringYouName = Conf.GetLocalGUIString("empty");
					PlayerPrefs.SetString("YouName", stringYouName);
				}
		}
	}
	
	void DoMyWindowInfo(int windowID) {
		GUI.DrawTexture(rectDrawTexture, textureLogoCompany);
		
			// The info panel reuses the main menu's button rectangles, so its links appear where
			// Game, Rules, Settings and Scores normally sit. Back occupies the Scores slot.
			if (GUI.Button(rectEmail, strMoreApps, customButtonGold)) {
				ChartBoostAndroid.showMoreApps();
			}
			if (GUI.Button(rectGame, strWebsite, customButtonGold)) {
				Application.OpenURL("http://samplestudio.example/");
			}
			if (GUI.Button(rectRegulations, strTwitter, customButtonGold)) {
				Application.OpenURL("https://twitter.com/samplestudio");
			}
			if (GUI.Button(rectSettings, strFacebook, customButtonGold)) {
				Application.OpenURL("http://www.facebook.com/samplestudio");
			}
			if (GUI.Button(rectScores, strBack, customButtonGold) ) {
				openWindowInfo = false;
				mainMenuButton = true;
			}
	}
	
	/// <summary>
	/// Dialog rectangles are window-local. For W = 480, posX = 120 - 60 - 30 = 30 and width 240
	/// leave 30 on each side of the 300-wide dialog. For H = 800 the label, Continue and New game
	/// rows start at 50, 125 and 200.
	/// </summary>
	private Rect GetRectGameLable()
	{
		float y = buttonHeight;
		float x = Screen.width / 2;
		float posX = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
		float posY = Screen.height / 4 - Screen.height / 8 - Screen.height / 16;
		return new Rect(posX, posY, x, y);
	}
	
	private Rect GetRectContinueGame()
	{
		float x = Screen.width / 2;
		float y = buttonHeight;
		float posX = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
		float posY = Screen.height / 4 - Screen.height / 16 - Screen.height / 32;
		return new Rect(posX, posY, x, y);
	}
	
	private Rect GetRectNewGame()
	{
		float x = Screen.width / 2;
		float y = buttonHeight;
		float posX = Screen.width / 4 - Screen.width / 8 - Screen.width / 16;
		// The H/32 terms cancel, so the New game row starts at exactly H/4.
		float posY = Screen.height / 4 + Screen.height / 32 - Screen.height / 32;
		return new Rect(posX, posY, x, y);
	}
	
	private Rect GetRectScrollViewScores()
	{
		float y = Screen.height - Screen.height / 4 - Screen.height / 16 - Screen.height / 32;
		float x = Screen.width - Screen.width / 4 - Screen.width / 16;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - Screen.height / 16;
		float posY = Screen.height / 16;
		return new Rect(posX, posY, x, y);
	}
	
	/// <summary>
	/// Window-local and centered in the 0.875 W settings, rules and scores windows: its center W/4
	/// - W/16 + W/4 = 0.4375 W is half the window width. Its top is at 0.75 H.
	/// </summary>
	private Rect GetRectBack()
	{
		float x = Screen.width / 2;
		float y = buttonHeight;
		float posX = Screen.width / 4 - Screen.width / 16;
		float posY = Screen.height - Screen.height / 4;
		return new Rect(posX, posY, x, y);
	}
	
	
    private Rect GetRectChangeName()
    {
        float y = buttonHeight;
        float x = Screen.width - Screen.width / 4 - Screen.width / 16;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 -Screen.height / 16;
		float posY = Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectChangeNameEdit()
    {
        float y = buttonHeight;
        float x = Screen.width - Screen.width / 4 - Screen.width / 16;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 -Screen.height / 16;
		float posY = Screen.height/8;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectThemeLable()
    {
        float y = buttonHeight;
        float x = Screen.width;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 -Screen.height / 16;
		float posY = Screen.height/4;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectComplexityLable()
    {
        float y = buttonHeight;
        float x = Screen.width / 2;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 -Screen.height / 16;
		float posY = Screen.height/2;
        return new Rect(posX, posY, x, y);
    }

    /// <summary>
    /// The theme icons are H/8 squares centered on three columns at W/2 - W/4 - W/16, W/2 - W/16
    /// and W/2 + W/4 - W/16 (subtracting x/2 centers each). Their row is H/4 + H/16, and the J, Q
    /// and K icons use the same columns at H/2 + H/16.
    /// </summary>
    private Rect GetRectG()
    {
        float y = Screen.height / 8;
        float x = y;
		float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 4 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectB()
    {
        float y = Screen.height / 8;
        float x = y;
        float posX = Screen.width / 2 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 4 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectR()
    {
        float y = Screen.height / 8;
        float x = y;
        float posX = Screen.width / 2 + Screen.width / 4 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 4 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectJ()
    {
        float y = Screen.height / 8;
        float x = y;
        float posX = Screen.width / 2 - Screen.width / 4 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 2 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectQ()
    {
        float y = Screen.height / 8;
        float x = y;
        float posX = Screen.width / 2 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 2 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectK()
    {
        float y = Screen.height / 8;
        float x = y;
        float posX = Screen.width / 2 + Screen.width / 4 - Screen.width / 16 - x / 2;
		float posY = Screen.height / 2 + Screen.height/16;
        return new Rect(posX, posY, x, y);
    }

    /// <summary>
    /// An H/8 square anchored to the bottom-right corner of the screen. Width and height are equal,
    /// so the argument order makes no difference.
    /// </summary>
    private Rect GetRectInfo()
    {
        float x = Screen.height / 8;
        float y = x;
        float posX = Screen.width - x;
        float posY = Screen.height - x;
        return new Rect(posX, posY, y, x);
    }

    private Rect GetRectEmail()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 4;
        float posY = Screen.height / 2;
        return new Rect(posX, posY, x, y);
    }
	
	private Rect GetRectLoading()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 16;
        float posY = Screen.height*0.875f;
        return new Rect(posX, posY, x, y);
    }

    /// <summary>
    /// Main menu buttons are W/2 wide at x = W/4, so they are centered. For H = 800, Game, Rules,
    /// Settings and Scores start at 475, 550, 625 and 700. Divisions are integer, so odd sizes drop
    /// remainders.
    /// </summary>
    private Rect GetRectGame()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 4;
        float posY = Screen.height / 2 + Screen.height / 16 + Screen.height / 32;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectRegulations()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 4;
        float posY = Screen.height / 2 + Screen.height / 8 + Screen.height / 16;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectSetting()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 4;
        float posY = Screen.height - Screen.height / 4 + Screen.height / 32;
        return new Rect(posX, posY, x, y);
    }

    private Rect GetRectScores()
    {
        float x = Screen.width / 2;
        float y = buttonHeight;
        float posX = Screen.width / 4;
        float posY = Screen.height - Screen.height / 8;
        return new Rect(posX, posY, x, y);
    }
}

/*
 * Builds the in-game score display once, at Start. Text meshes are created for the local player's
 * name and score and the game mode, and for the names and scores of three other players at the
 * upper left, centre and right. Each score gets its own bgScore instance, scaled from the score
 * text's size. Positions come from the main camera's orthographic size and aspect. Scores are read
 * from static fields and shown as Global(Value), while names and the mode title come from
 * gameManager.
 */
using UnityEngine;

public class TextMeshScripts : MonoBehaviour
{
	public TextMesh textMeshPrefab;
	public TextMesh textMeshPrefabLarge;
		public TextMesh gameModeText;

	public TextMesh yourName;
	public TextMesh yourScore;
	public TextMesh player1Score;
	public TextMesh player2Score;
	public TextMesh player3Score;
	
	/// <summary>
	/// Static, so every instance shares these counts and other code can set them before Start runs.
	/// Each pair is shown as Global(Value), so 12 and 3 give "12(3)".
	/// </summary>
	public static int yourScoreValue = 0; 
	public static int yourScoreGlobal; 
	
	public static int player1ScoreValue;
	public static int player1ScoreGlobal;
	
	public static int player2ScoreValue ;
	public static int player2ScoreGlobal;
		
	public static int player3ScoreValue;
	public static int player3ScoreGlobal;
	
	public GameObject bgScore;
	public Material bgWhiteScore;
	private float sy;
	private float sx;
	
	void Start () 
	{
		// orthographicSize is half the visible height, so size 20 with aspect 1.5 gives a height
		// of 40 and a width of 60.
		sy = Camera.mainCamera.orthographicSize * 2;
		sx = sy * Camera.mainCamera.aspect;
		
		
		//your name
		//--------------------------------------------------------------
		Quaternion rot = Quaternion.Euler(0, 0, 0);
		yourName = Instantiate(textMeshPrefab) as TextMesh;
		// Names over 15 characters are cut to their first 10 plus "...", so a 16-character name
		// shows as 13 characters. Names of 11 to 15 characters are kept whole.
		if (gameManager.stringYouName.Length > 15)
		{
			yourName.text = gameManager.stringYouName.Substring(0, 10)+"...";
		}
		else
		{
			yourName.text = gameManager.stringYouName;	
		}
		// Placed 13.5 units above the lower edge minus its own height, so taller text sits lower.
		yourName.transform.position = new Vector3 (0, -Camera.mainCamera.orthographicSize + 13.5f - yourName.renderer.bounds.size.y, 18f);
		// Color takes channels from 0 to 1, hence each byte value is divided by 255. The same tint
		// is used for every name and for the mode title.
		yourName.renderer.material.color = new Color (255f/255f,218f/255f,162f/255f,1);
		yourName.name = "yourName";
		yourName.anchor = TextAnchor.MiddleRight;
		
		
		//player 1 nick
		//--------------------------------------------------------------
		TextMesh player1Name = Instantiate(textMeshPrefab) as TextMesh;
		player1Name.text = gameManager.playerName1;
		// x starts at the left edge and moves right by the name's own width, so a wider name is
		// set further in.
		player1Name.transform.position = new Vector3(-Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect + player1Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f, 18f);
		player1Name.renderer.material.color = new Color(255f/255f,218f/255f,162f/255f,1);
		player1Name.name = "player1";
		player1Name.anchor = TextAnchor.MiddleCenter;
		
		//your score
		//--------------------------------------------------------------
		Vector3 your_pos = new Vector3(0 + player1Name.renderer.bounds.size.x ,-Camera.mainCamera.orthographicSize + 13.5f - yourName.renderer.bounds.size.y, 17f);
		yourScore = Instantiate(textMeshPrefab, your_pos, rot) as TextMesh;
		// The background below is measured from this placeholder text, so it fits "0(0)" rather
		// than the final score.
		yourScore.text = "0(0)";
		yourScore.renderer.material.color = Color.black;
		yourScore.name="yourScore";
		yourScore.anchor = TextAnchor.MiddleCenter;
		
		//game mode
		//--------------------------------------------------------------
		Vector3 gamemode_pos = new Vector3(0,-Camera.mainCamera.orthographicSize + 14.0f, 17f);
		gameModeText = Instantiate(textMeshPrefabLarge, gamemode_pos, rot) as TextMesh;
		gameModeText.renderer.material.color = new Color (255f/255f,218f/255f,162f/255f,1);
		gameModeText.name="GameModeText";
		gameModeText.anchor = TextAnchor.MiddleCenter;
		// gameMode counts from 1, so mode 1 picks the first title.
		gameModeText.text = gameManager.gameModeRoundNames [NewCreateCardPrefab.gameMode - 1];
		
		// Same x and y as the score text, but z 18 against 17 keeps the background one unit apart
		// in depth.
		Vector3 bg_pos = new Vector3(0 + player1Name.renderer.bounds.size.x ,-Camera.mainCamera.orthographicSize + 13.5f - yourName.renderer.bounds.size.y, 18f);
		GameObject bg = Instantiate( bgScore, bg_pos, rot) as GameObject;
		// Twice the text width and its full height, so text measuring 3 by 1 gives a 6 by 1
		// background.
		bg.transform.localScale = new Vector3(yourScore.renderer.bounds.size.x * 2, yourScore.renderer.bounds.size.y, 1);					
		bg.renderer.material = bgWhiteScore;
		bg.name = "BgYourScore";
		yourScore.text = yourScoreGlobal + "(" + yourScoreValue + ")"; 
			
		//player 1 score
		//--------------------------------------------------------------
		player1Score = Instantiate(textMeshPrefab) as TextMesh;
		player1Score.text = "0(0)";
		player1Score.renderer.material.color = Color.black;
		player1Score.name="player1Score";
		player1Score.anchor = TextAnchor.MiddleCenter;
		// Same x as player1Name and lowered by that name's height, so the score sits under the
		// name.
		player1Score.transform.position = new Vector3(-Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect + player1Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f - player1Name.renderer.bounds.size.y, 17f);
		
		// bg is reused for each background, so only the latest instance stays referenced.
		bg = Instantiate( bgScore) as GameObject;
		bg.transform.localScale = new Vector3(player1Score.renderer.bounds.size.x * 2, player1Score.renderer.bounds.size.y, 1);					
		bg.renderer.material = bgWhiteScore;
		bg.transform.position = new Vector3(-Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect + player1Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f - player1Name.renderer.bounds.size.y, 18f);
		bg.name="bgPlayer1Score";
		player1Score.text = player1ScoreGlobal + "(" + player1ScoreValue + ")"; 
		
		
		//player 2 nick
		//--------------------------------------------------------------

		TextMesh player2Name = Instantiate(textMeshPrefab) as TextMesh;
		// Centred at x 0 and 5 units below the top edge, 2 higher than players 1 and 3.
		player2Name.transform.position = new Vector3(0, Camera.mainCamera.orthographicSize - 5f, 18f);
		player2Name.text = gameManager.playerName2; 
		player2Name.renderer.material.color = new Color(255f/255f,218f/255f,162f/255f,1);
		player2Name.name = "player2";
		player2Name.anchor = TextAnchor.MiddleCenter;
		
		
		//player 2 score
		//--------------------------------------------------------------
		Vector3 player2_pos = new Vector3(0, Camera.mainCamera.orthographicSize - 5f - player2Name.renderer.bounds.size.y , 17f);
		player2Score = Instantiate(textMeshPrefab,player2_pos, rot) as TextMesh;
		player2Score.text = "0(0)";
		player2Score.renderer.material.color = Color.black;
		player2Score.name="player2Score";
		player2Score.anchor = TextAnchor.MiddleCenter;
		
		
		Vector3 player2_pos_bg = new Vector3(0,Camera.mainCamera.orthographicSize - 5f - player2Name.renderer.bounds.size.y, 18f);
		bg = Instantiate( bgScore,player2_pos_bg, rot) as GameObject;
		bg.transform.localScale = new Vector3(player2Score.renderer.bounds.size.x * 2, player2Score.renderer.bounds.size.y, 1);					
		bg.renderer.material = bgWhiteScore;
		bg.name = "bgPlayer2Score";
		player2Score.text = player2ScoreGlobal + "(" + player2ScoreValue + ")"; 
		
		//player 3 nick
		//--------------------------------------------------------------
		TextMesh player3Name = Instantiate(textMeshPrefab) as TextMesh;
		player3Name.text = gameManager.playerName3;
		// Mirrors player 1, placed at the right edge minus the name's own width.
		player3Name.transform.position = new Vector3(Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect - player3Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f, 18f);
		player3Name.renderer.material.color = new Color(255f/255f,218f/255f,162f/255f,1);
		player3Name.name = "player3";
		player3Name.anchor = TextAnchor.MiddleCenter;

		//player 3 score
		//--------------------------------------------------------------
		player3Score = Instantiate(textMeshPrefab) as TextMesh;
		player3Score.text = "0(0)";
		player3Score.renderer.material.color = Color.black;
		player3Score.name="player3Score";
		player3Score.anchor = TextAnchor.MiddleCenter;
		player3Score.transform.position = new Vector3(Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect - player3Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f - player3Name.renderer.bounds.size.y, 17f);
		
		bg = Instantiate( bgScore) as GameObject;
		bg.transform.localScale = new Vector3(player3Score.renderer.bounds.size.x * 2, player3Score.renderer.bounds.size.y,  1);					
		bg.renderer.material = bgWhiteScore;
		bg.transform.position = new Vector3(Camera.mainCamera.orthographicSize * Camera.mainCamera.aspect - player3Name.renderer.bounds.size.x, Camera.mainCamera.orthographicSize - 7f - player3Name.renderer.bounds.size.y, 18f);
		bg.name="bgPlayer3Score";
		player3Score.text = player3ScoreGlobal + "(" + player3ScoreValue + ")";
	}
	
	void Update () 
	{
		 
	}

}

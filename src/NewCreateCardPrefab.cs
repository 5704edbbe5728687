/*
 * Runs a four-seat trick-taking card game from one Unity object. It builds a 32-card deck, deals
 * eight cards to the human seat and to each of three computer seats, lets the human drag a card
 * upward to play it, and has the computer seats answer through PlayerCardValue.playerMove. The
 * actual card motion is handed to UnitController components, and Update advances the trick one
 * seat at a time as the static flags moveYouBool, move1Bool to move3Bool and moveTable are raised.
 * When stol holds four cards, tableMoveAndScore picks the taker and scores the trick according to
 * gameMode, then trickFin either leads the next trick or closes the round. gameMode runs from 1 to
 * 14 over successive rounds; mode 14 ends the game, picks the winner and writes totals to
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// GetComponent&lt;TextMeshScripts&gt;() is called on this same object for every score and caption
/// update, and the legacy audio property plays the click, so the object needs both a
/// TextMeshScripts component and an AudioSource.
/// </summary>
public class NewCreateCardPrefab : MonoBehaviour {
	public AudioClip click;
	/// <summary>
	/// card is the prefab cloned once for each of the human's eight cards in cardIniz; fireWork is
	/// cloned at the world origin only when whoWinner finds the human seat on top.
	/// </summary>
	public GameObject card, fireWork;
	/// <summary>
	/// addTexture assigns these 32 materials; in each name the first number becomes the Card's
	/// color and the second its value, so card_3_12 becomes color 3, value 12.
	/// </summary>
	public Material card_1_7,card_1_8,card_1_9,card_1_10,card_1_11,card_1_12,card_1_13,card_1_14,
	card_2_7,card_2_8,card_2_9,card_2_10,card_2_11,card_2_12,card_2_13,card_2_14,
	card_3_7,card_3_8,card_3_9,card_3_10,card_3_11,card_3_12,card_3_13,card_3_14,
	card_4_7,card_4_8,card_4_9,card_4_10,card_4_11,card_4_12,card_4_13,card_4_14;

	/// <summary>
	/// Holds the same 32 Card objects for the whole session. addTexture creates them once, and
	/// randomCard shuffles the array in place and re-deals those same objects every round. As a
	/// result a Card's player field is overwritten at each deal.
	/// </summary>
	private Card[] cardAll = new Card[32];
	private bool hearsFind;
	/// <summary>
	/// Set by cardIniz from the camera's view and read by the drag threshold, the table placement
	/// and every move target. Both stay 0 until cardIniz has run, which is why Awake calls cardIniz
	/// before createCardComputer.
	/// </summary>
	public static float heightCard,widthCard;

	/// <summary>
	/// Scratch holder for the data of the card just dropped. stol receives a separate new Card
	/// copied from it, so overwriting this object on the next play does not alter cards already on
	/// the table.
	/// </summary>
	private Card selObjectCard = new Card();


	public Material leftShirtMaterial;
	public Material rightShirtMaterial;
	public Material upShirtMaterial;
	/// <summary>
	/// Prefab cloned three times by createCardComputer, one plane per computer seat; each plane
	/// shows that seat's played card by taking the card's material.
	/// </summary>
	public GameObject planeShirt;

	/// <summary>
	/// World height (sy) and width (sx) of the orthographic view, computed in cardIniz and used by
	/// createCardComputer to place the computer planes just outside the edges.
	/// </summary>
	private float sy, sx;
	private float speed = 7.0f;

	private Vector3 carLPosStart = new Vector3();

	/// <summary>
	/// Resting spots of the three computer planes, recorded in createCardComputer; clear moves the
	/// planes back here after every trick.
	/// </summary>
	private Vector3 positionL;
	private Vector3 positionU;
	private Vector3 positionR;
	/// <summary>
	/// Filled by whoWinner with the four seats' game totals, sorted from highest to lowest.
	/// </summary>
	public static List<Winner> listWinner = new List<Winner>();

	/// <summary>
	/// The human hand. youPlayer[i] and cardE[i] describe the same card, and clear and the filters
	/// rely on that matching index.
	/// </summary>
	public static List<Card> youPlayer = new List<Card>();
	public static List<Card> leftPlayer = new List<Card>();
	public static List<Card> upPlayer = new List<Card>();
	public static List<Card> rightPlayer = new List<Card>();
	/// <summary>
	/// Cards from finished tricks this round; clear appends each trick's four cards, so a count of
	/// 32 means all eight tricks are done.
	/// </summary>
	public static List<Card> bita = new List<Card>();
	/// <summary>
	/// The trick in progress, in play order, with stol[0] as the lead card; stolMove and
	/// cardBlackout read stol[0], and clear empties it into bita.
	/// </summary>
	public static List<Card> stol = new List<Card>();
    /// <summary>
    /// Scene objects of the human's cards, filled by cardIniz; clear and roundFin destroy them.
    /// </summary>
    public static List<GameObject> cardE = new List<GameObject>();

	/// <summary>
	/// The single plane each computer seat uses for its played card. It takes the chosen card's
	/// material, moves to the centre, then is sent to the taker and reset to its resting spot.
	/// </summary>
	public static GameObject cardL;
	public static GameObject cardU;
	public static GameObject cardR;
	private float tL,tU,tR;
    /// <summary>
    /// Round type from 1 to 14; it selects the scoring in tableMoveAndScore and the end test in
    /// trickFin, and gameMode-1 indexes gameManager.gameModeRoundNames.
    /// </summary>
    public static int gameMode = 1;
    /// <summary>
    /// Passed unchanged to PlayerCardValue.playerMove for every computer choice.
    /// </summary>
    public static int hard = 0; 
    /// <summary>
    /// Z coordinate for the next card placed on the table. It starts each trick at 14 and
    /// MoveCardReliaseContinue lowers it by one before each later card, so later cards get smaller
    /// z.
    /// </summary>
    public static int depth = 14;
    /// <summary>
    /// Seat code passed to playerMove: 0 left, 1 up, 2 right. This numbering differs from
    /// Card.player, which uses 1, 2 and 3 for the same seats.
    /// </summary>
    private int location;



	/// <summary>
	/// Order matters: addTexture fills cardAll before randomCard deals from it, randomCard fills
	/// youPlayer before cardIniz reads youPlayer[0..7], cardIniz sets sx, sy and the card size
	/// before createCardComputer uses them, and the planes must exist before firstMove can move
	/// one.
	/// </summary>
	void Awake(){	
		audio.clip = click;		
		addTexture();
		randomCard ();
		cardIniz ();
		createCardComputer ();
		// Random.Range with int arguments excludes the upper bound, so the first lead goes to a
		// seat from 0 to 3.
		firstMove (UnityEngine.Random.Range(0,4));


	}

    //play animate text 
	void Start () {

		// Fades the round caption at startup; the same call is repeated on a new game and a new
		// round.
		StartCoroutine (TimeSet (3.0f, 1.0f, 0.3f, false));
	}

	void Update () {
		// Any code that sets audioPlay gets exactly one click, since the flag is cleared in the
		// same frame.
		if (audioPlay) {
			audio.Play ();
			audioPlay = false;

			
		}
        // Redeals a full game after another script sets newGame. It relies on gameFin having
        // already emptied the hands and cardE, because randomCard appends and cardIniz writes from
        // index 0. Unlike roundNew, it also rebuilds the computer planes.
        if (newGame)
        {
			
			StartCoroutine (TimeSet (3.0f, 1.0f, 0.3f, false));
            randomCard();
            cardIniz();
            createCardComputer();
            firstMove(UnityEngine.Random.Range(0, 4));
            newGame = false;
            // Each score label reads "global(round)"; for example a global of 10 and a round value
            // of -4 shows as "10(-4)".
            this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
            this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
            this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
            this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
            this.GetComponent<TextMeshScripts>().gameModeText.text = gameManager.gameModeRoundNames[gameMode-1];
        }
        // After roundFin, any left click starts the next round. The click is not checked against
        // any object.
        if (roundFinTouch)
			if (Input.GetMouseButtonDown (0)) {
				roundFinTouch = true;
				roundNew ();
			this.GetComponent<TextMeshScripts>().gameModeText.text = gameManager.gameModeRoundNames[gameMode-1];

				StartCoroutine (TimeSet (3.0f, 1.0f, 0.3f, false));
				roundFinTouch = false;
			}

        // Input is read only while moveTrigger is true (the human's turn) and the game is not
        // paused with timeScale 0.
        if (moveTrigger && Time.timeScale > 0)
        {
            transformCard();
        }
		// Each flag names the seat whose card has just finished moving: 0 human, 1 left, 2 up, 3
		// right. Passing that seat to MoveCardReliaseContinue makes the next seat play, and
		// clearing the flag straight away keeps it from being handled again.
		if (moveYouBool) {
			MoveCardReliaseContinue(0);
			moveYouBool=false;
		}
		if (move1Bool) {
			MoveCardReliaseContinue(1);
			move1Bool=false;
		}
		if (move2Bool) {
			MoveCardReliaseContinue(2);
			move2Bool=false;
		}
		if (move3Bool) {
			MoveCardReliaseContinue(3);
			move3Bool=false;
		}	
		// moveTable carries the seat that leads the next trick, and -1 means nothing is pending;
		// trickFin runs once and passes that seat on to firstMove.
		if (moveTable != -1) {
			trickFin(moveTable);
			moveTable=-1;
		}

	}

    //Wonderfull Text
    IEnumerator TimeSet(float waitTime, float alphaB, float alphaE, bool direction)
    {
        // Lowers (or, with direction true, raises) the caption alpha by 0.01 each frame. With the
        // arguments used here, starting at 1.0 with a floor of 0.3, the loop stops after about 71
        // frames when alpha drops below 0.3, well before the 3 second limit. With direction true
        // and the same floor, only the time limit ends it.
        float alpha = alphaB;
		// Every frame rewrites a single warm tint; only its alpha changes.
		Color color = new Color (1f, 0.855f, 0.635f, alpha);
		float startTime = Time.time;
        while (alpha>=alphaE && Time.time < startTime + waitTime)
        {
           
            if (direction==true){
				alpha += 0.01f;
			}
            else
				alpha -= 0.01f;
            color.a = alpha;
			
			this.GetComponent<TextMeshScripts>().gameModeText.renderer.material.color=color;

            yield return null;
        }
    }

	// Move to deck
	IEnumerator MoveObject(GameObject cardObject, Vector3 source, Vector3 target, float overTime)
	{     
		// Moves the object linearly from source to target over overTime seconds, one step per
		// frame; halfway through, the fraction is 0.5 and the object sits at the midpoint.
		float startTime = Time.time;
		while (Time.time < startTime + overTime)
		{         
			cardObject.transform.position = Vector3.Lerp(source, target, (Time.time - startTime) / overTime); 
			yield return null;
		}
	}
   
    /// <summary>
    /// The flags below form the turn handshake. start is true once the human's card is on the table
    /// for the current trick, moveTrigger allows mouse input, and newGame and audioPlay are
    /// one-shot requests handled in Update.
    /// </summary>
    private bool tmp = true;
	public static int moveTable=-1;
    public static bool moveYouBool=false, move1Bool = false, move2Bool = false, move3Bool = false;
    private bool moveTrigger=true;
	public static bool start=false;
    public static bool newGame=false;
    public static bool audioPlay =false;

	/// <summary>
	/// Handles the human's turn: a press picks up the card under the cursor, drag makes it follow
	/// the mouse each frame, and the release either sends it back or plays it. The raycast only
	/// hits enabled colliders, so cards disabled by cardBlackout or the filters cannot be picked.
	/// </summary>
	void transformCard (){
		if (Input.GetMouseButtonDown (0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 50))
            {
				selectedObject = hit.transform.gameObject;
				// The position at the moment of pickup is kept as the reference for the release
				// threshold and as the return target if the card is not played.
				objectPosition=new Vector3(selectedObject.gameObject.transform.position.x, selectedObject.transform.position.y, selectedObject.transform.position.z);
				tmp=false;
                Drag_flag = 1;
				// Keeps the card's centre half a card height above the cursor while it is dragged.
				offset=new Vector3(0,heightCard/2,0);
            }      
        }
       
        if (Input.GetMouseButtonUp(0))
        {      
            if (Drag_flag==1)
            {
               Drag_flag = 0;
				// A card counts as played only if it is released at least heightCard/1.5 above
				// where it was picked up. With heightCard 5.36 that is about 3.57 world units;
				// anything lower is sent back.
				if (selectedObject.transform.position.y<(objectPosition.y+(heightCard/1.5f)))
				{
					// The collider stays off while the card flies back, so it cannot be grabbed
					// mid-move; WhoMove 5 marks this return move for the UnitController.
					selectedObject.GetComponent<BoxCollider>().enabled=false;
					unitContr=(UnitController)selectedObject.GetComponent(typeof(UnitController));
					unitContr.Speed=40.0f;
					unitContr.primaryPosition= objectPosition;
					unitContr.WhoMove=5;
					unitContr.needMove=true;
				}
                else if (!start)
                {
                    selObjectCard.materialCard = selectedObject.renderer.material;
                    selObjectCard.color = selectedObject.GetComponent<componentCandV>().color;
                    selObjectCard.value = selectedObject.GetComponent<componentCandV>().value;
                    selObjectCard.player = selectedObject.GetComponent<componentCandV>().player;

                            // The table copy keeps the card's data, including player 0, so
                            // stolMove can credit the human if this card takes the trick.
                            Card stolCard = new Card();
                              stolCard.color=selObjectCard.color;
                              stolCard.value=selObjectCard.value;
                              stolCard.player=selObjectCard.player;
                              stolCard.materialCard=selObjectCard.materialCard;

                              stol.Add(stolCard);
                    start = true;
					// Turns off input until the turn comes back round; MoveCardReliaseContinue
					// case 3 or firstMove case 0 turns it on again.
					moveTrigger=false;
					positionDelete=int.Parse(selectedObject.name);
					// Sends the card to the centre of the table at the current depth with WhoMove
					// 0, marking it as the human seat's move.
					MoveCardReliase(new Vector3(0, 0, depth), selectedObject, 30, 0);
                }

            }
        }
       
        
        // Runs every frame while input is enabled, not just on click frames, so the held card
        // follows the cursor.
        drag();
	}
	/// <summary>
	/// Closes a finished trick: re-enables the cards cardBlackout dimmed, moves stol into bita,
	/// removes the human's played card (selectedObject) from the hand and the scene, and resets
	/// depth, start and the three planes. Needs a non-empty stol, and does nothing when
	/// ButtonScript.scriptDontStop is false.
	/// </summary>
	void clear(){
		if (ButtonScript.scriptDontStop) {
			for (int i=0; i<youPlayer.Count; i++) {//Restore color value -color
				// Undoes cardBlackout, which dimmed exactly the cards whose color differs from the
				// lead. That is why the same test is used here.
				if (youPlayer[i].color!=stol[0].color){ //если цвет не совпадает
					cardE[i].renderer.material.color = Color.white;
					cardE[i].GetComponent<BoxCollider>().enabled=true;
				}
				
			}
			for (int i=0; i<stol.Count; i++) {
				bita.Add (stol[i]);
			}
			stol.Clear ();
			// IndexOf is taken from cardE before anything is removed, so youPlayer and cardE lose
			// the same index and stay matched. Destroy only takes effect at the end of the frame,
			// so the Remove below still finds the object.
			youPlayer.RemoveAt(cardE.IndexOf(selectedObject));
			Destroy(cardE[cardE.IndexOf(selectedObject)]);//удаляем у player карту
			cardE.Remove(selectedObject);
			
			// Back to the starting z for the next trick's first card.
			depth=14;
			start = false;
			cardL.transform.position=positionL;
			cardU.transform.position=positionU;
			cardR.transform.position=positionR;
		}
	}
	/// <summary>
	/// Sends all four table cards (the three planes and the human's last card) below the bottom
	/// edge, to y = -orthographicSize - heightCard. Exactly one card gets a TableMoveWhere value
	/// other than 10: cardU gets 0, matching taker seat 0.
	/// </summary>
	void stolDMove(){
		unitContr=(UnitController)cardL.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,-Camera.mainCamera.orthographicSize-heightCard,12);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		unitContr=(UnitController)cardR.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,-Camera.mainCamera.orthographicSize-heightCard,12);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		
		unitContr=(UnitController)cardU.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,-Camera.mainCamera.orthographicSize-heightCard,12);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=0;
		unitContr.needMove=true;

		unitContr=(UnitController)selectedObject.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,-Camera.mainCamera.orthographicSize-heightCard,12);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
	}
	/// <summary>
	/// Sends the trick off the left edge, one card width past it; with aspect 1.6, size 5 and width
	/// 4, x = -12. Only cardR gets TableMoveWhere 1, matching taker seat 1.
	/// </summary>
	void stolLMove(){
		unitContr=(UnitController)cardL.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(-Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize-widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;

		unitContr=(UnitController)cardR.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(-Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize-widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=1;
		unitContr.needMove=true;

		unitContr=(UnitController)cardU.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(-Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize-widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;

		unitContr=(UnitController)selectedObject.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(-Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize-widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
	}
	/// <summary>
	/// Sends the trick above the top edge, to y = orthographicSize + heightCard. Only the human's
	/// card gets TableMoveWhere 2, matching taker seat 2.
	/// </summary>
	void stolUMove(){
		unitContr=(UnitController)cardL.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,Camera.mainCamera.orthographicSize+heightCard,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;

		unitContr=(UnitController)cardR.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,Camera.mainCamera.orthographicSize+heightCard,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		
		unitContr=(UnitController)cardU.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,Camera.mainCamera.orthographicSize+heightCard,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		
		unitContr=(UnitController)selectedObject.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(0,Camera.mainCamera.orthographicSize+heightCard,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=2;
		unitContr.needMove=true;
	}
	/// <summary>
	/// Sends the trick off the right edge, mirroring stolLMove. Only cardL gets TableMoveWhere 3,
	/// matching taker seat 3.
	/// </summary>
	void stolRMove(){
		unitContr=(UnitController)cardL.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize+widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=3;
		unitContr.needMove=true;

		unitContr=(UnitController)cardR.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize+widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		
		unitContr=(UnitController)cardU.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize+widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
		
		unitContr=(UnitController)selectedObject.GetComponent(typeof(UnitController));
		unitContr.Speed=40.0f;
		unitContr.primaryPosition= new Vector3(Camera.mainCamera.aspect * Camera.mainCamera.orthographicSize+widthCard,heightCard/2,14);
		unitContr.WhoMove=6;
		unitContr.TableMoveWhere=10;
		unitContr.needMove=true;
	}
	
	/// <summary>
	/// Returns the seat that takes the trick: the highest value in the lead card's color, with
	/// other colors ignored. It reads stol[0] through stol[3], so it needs all four cards. Example:
	/// (color 2, 9, seat 1), (2, 12, seat 2), (3, 14, seat 3), (2, 10, seat 0) gives seat 2,
	/// because the color 3 card cannot win.
	/// </summary>
	int stolMove(){
		int taker=stol[0].player;
		int cardValue=stol[0].value;
		for (int i=1; i<=3; i++) {
			if (stol[i].color==stol[0].color && stol[i].value>cardValue){
				cardValue=stol[i].value;
				taker=stol[i].player;
			}			
		}
		return taker;
	}

	private int positionDelete=-1;
	/// <summary>
	/// Set to 1 while a card is held, from press to release.
	/// </summary>
	private int Drag_flag = 0; 
	private Vector3 offset;
	private Vector3 objectPosition;
	/// <summary>
	/// The last card the human picked up. After a play it stays pointing at that card, which the
	/// stol*Move methods and clear then use as the human's card on the table.
	/// </summary>
	private GameObject selectedObject;
	
	private UnitController unitContr;
	/// <summary>
	/// Projects the cursor to a point 10 units in front of the camera and adds offset, so the card
	/// stays above the cursor at that fixed distance.
	/// </summary>
	void drag(){
		if (Drag_flag == 1) {
			Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
			Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition)+offset;
			selectedObject.transform.position = objPosition;
		}
	}

	/// <summary>
	/// Stores everything needed to resume at the start of a round: the Continue marker, the mode
	/// (already advanced by roundFin) and the four global totals.
	/// </summary>
	void preferenceSave(){
		PlayerPrefs.SetInt ("Continue", 1);
		PlayerPrefs.SetInt ("GameMode", gameMode);
		PlayerPrefs.SetInt ("yourScoreGlobal", TextMeshScripts.yourScoreGlobal);
		PlayerPrefs.SetInt ("player1ScoreGlobal", TextMeshScripts.player1ScoreGlobal);
		PlayerPrefs.SetInt ("player2ScoreGlobal", TextMeshScripts.player2ScoreGlobal);
		PlayerPrefs.SetInt ("player3ScoreGlobal", TextMeshScripts.player3ScoreGlobal);
	}
    private int result;
    private bool roundFinTouch = false;

    /// <summary>
    /// Runs once the trick's cards have been sent to the taker. clear first moves stol into bita,
    /// so the counts below include this trick. The round ends when bita holds all 32 cards, or in
    /// some modes as soon as every scoring card has been taken; otherwise firstMoveContinue leads
    /// the next trick.
    /// </summary>
    void trickFin(int firstMoveContinue)
    {
        clear();
        switch (gameMode)
        {
            // Mode 1 scores every trick, so the round runs all eight tricks.
            case 1:
                if (bita.Count == 32)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // addTexture makes exactly eight cards with value 11 or 13 (two per color), so r == 8
            // means none are left to score and the round can stop early.
            case 2:
                int r = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 11 || bita[i].value == 13)
                    {
                        r++;
                    }
                }
                if (bita.Count == 32 || r == 8)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // There are four value-12 cards, one per color; once all are in bita the round ends.
            case 3:
                int q = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 12)
                    {
                        q++;
                    }
                }
                if (bita.Count == 32 || q == 4)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // Color 4 has eight cards (values 7 to 14); the round ends when all eight have been
            // taken.
            case 4:
                int k = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].color == 4)
                    {
                        k++;
                    }
                }
                if (bita.Count == 32 || k == 8)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // Exactly one card is color 4 and value 13, so l reaches 1 the moment it is taken.
            case 5:
                int l = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 13 && bita[i].color==4)
                    {
                        l++;
                    }
                }
                if (bita.Count == 32 || l == 1)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // Modes 6, 7 and 8 score up to the last trick, so only the full 32-card test applies.
            case 6:
                if (bita.Count == 32)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 7:
                if (bita.Count == 32)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 8:
                if (bita.Count == 32)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // Modes 9 to 12 reuse the early-end tests of modes 2 to 5; their scoring in
            // tableMoveAndScore adds points instead of subtracting them.
            case 9:
                int j = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 11 || bita[i].value == 13)
                    {
                        j++;
                    }
                }
                if (bita.Count == 32 || j == 8)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 10:
                int m = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 12)
                    {
                        m++;
                    }
                }
                if (bita.Count == 32 || m == 4)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 11:
                int n = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].color == 4)
                    {
                        n++;
                    }
                }
                if (bita.Count == 32 || n == 8)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 12:
                int o = 0;
                for (int i = 0; i < bita.Count; i++)
                {
                    if (bita[i].value == 13 && bita[i].color ==4)
                    {
                        o++;
                    }
                }
                if (bita.Count == 32 || o == 1)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            case 13:
                if (bita.Count == 32)
                {
                    roundFin();
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
            // Final mode: gameFin folds the round scores into the global totals before whoWinner
            // reads them, so this order must stay. openWindowFin then asks ButtonScript to show
            // the end window.
            case 14:
                if (bita.Count == 32)
                {
                    gameFin();
                    whoWinner();
                    ButtonScript.openWindowFin = true;
                }
                else
                {
                    firstMove(firstMoveContinue);
                }
                break;
        }
    }

    //Game Fin Winner
    void whoWinner()
    {
        listWinner.Clear();
        Winner youWin = new Winner();
        youWin.name = gameManager.stringYouName;
        youWin.value = TextMeshScripts.yourScoreGlobal;
        listWinner.Add(youWin);

        Winner player1Win = new Winner();
        player1Win.name = gameManager.playerName1;
        player1Win.value = TextMeshScripts.player1ScoreGlobal;
        listWinner.Add(player1Win);

        Winner player2Win = new Winner();
        player2Win.name = gameManager.playerName2;
        player2Win.value = TextMeshScripts.player2ScoreGlobal;
        listWinner.Add(player2Win);

        Winner player3Win = new Winner();
        player3Win.name = gameManager.playerName3;
        player3Win.value = TextMeshScripts.player3ScoreGlobal;
        listWinner.Add(player3Win);

        // OrderByDescending keeps the original order for equal totals, and the human seat is added
        // first, so a tie for the top counts as a human win.
        listWinner=listWinner.OrderByDescending(x => x.value).ToList();
        if (listWinner[0].name.Equals(gameManager.stringYouName))
        {
            fireWorksStart();
            gameManager.total_wins_value++;
            PlayerPrefs.SetInt("total_wins_value", gameManager.total_wins_value);
        }
        else
        {
            gameManager.total_los_value++;
            PlayerPrefs.SetInt("total_los_value", gameManager.total_los_value);
        }
        // Records the human's total as a new best or worst only when it goes beyond the stored
        // gameManager value; the assignment inside the call updates the field and PlayerPrefs
        // together.
        if (youWin.value > gameManager.Max_value)
        {
            PlayerPrefs.SetInt("Max_value", gameManager.Max_value = youWin.value);
        }
        if (youWin.value < gameManager.Min_value)
        {
            PlayerPrefs.SetInt("Min_value", gameManager.Min_value = youWin.value);
        }
        PlayerPrefs.SetInt("last_game_you_value", youWin.value);
        PlayerPrefs.SetInt("last_game_player1_value", player1Win.value);
        PlayerPrefs.SetInt("last_game_player2_value", player2Win.value);
        PlayerPrefs.SetInt("last_game_player3_value", player3Win.value);

    }

    //Round fin	
    void roundFin()  
    {

        // Incremented before roundNew's preferenceSave runs, so a saved game resumes at the next
        // round's mode.
        gameMode++;

        youPlayer.Clear();
        stol.Clear();
        foreach (GameObject obj in cardE)
        {
            Destroy(obj);
        }
        leftPlayer.Clear();
        rightPlayer.Clear();
        upPlayer.Clear();
        bita.Clear();
        cardE.Clear();
        //Text  Round Finish
        this.GetComponent<TextMeshScripts>().gameModeText.text = gameManager.roundPlayed;
        // Full alpha overrides whatever TimeSet left, so the caption stays readable until the
        // click.
        this.GetComponent<TextMeshScripts>().gameModeText.renderer.material.color = new Color(1f, 0.855f, 0.635f, 1f);
        roundFinTouch = true;



    }
    //Round new
    void roundNew()
    {
        randomCard();
        cardIniz();
        //Save Score
        TextMeshScripts.yourScoreGlobal += TextMeshScripts.yourScoreValue;
        TextMeshScripts.yourScoreValue = 0;
        this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";

        TextMeshScripts.player1ScoreGlobal += TextMeshScripts.player1ScoreValue;
        TextMeshScripts.player1ScoreValue = 0;
        this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";

        TextMeshScripts.player2ScoreGlobal += TextMeshScripts.player2ScoreValue;
        TextMeshScripts.player2ScoreValue = 0;
        this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";

        TextMeshScripts.player3ScoreGlobal += TextMeshScripts.player3ScoreValue;
        TextMeshScripts.player3ScoreValue = 0;
        this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";



        // Saved after the totals are folded in, so the stored globals include the finished round.
        preferenceSave();

        firstMove(UnityEngine.Random.Range(0, 4));
    }
    //New game
    void gameFin(){
		PlayerPrefs.SetInt ("Continue", 0);
		gameMode = 1;
		youPlayer.Clear();
		stol.Clear();
		foreach (GameObject obj in cardE)
		{
			Destroy(obj);
		}
		leftPlayer.Clear();
		rightPlayer.Clear();
		upPlayer.Clear();
		bita.Clear();
		cardE.Clear();
		//Save Score
		TextMeshScripts.yourScoreGlobal += TextMeshScripts.yourScoreValue;
		TextMeshScripts.yourScoreValue = 0;
		this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";

		TextMeshScripts.player1ScoreGlobal += TextMeshScripts.player1ScoreValue;
		TextMeshScripts.player1ScoreValue = 0;
		this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";

		TextMeshScripts.player2ScoreGlobal += TextMeshScripts.player2ScoreValue;
		TextMeshScripts.player2ScoreValue = 0;
		this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";

		TextMeshScripts.player3ScoreGlobal += TextMeshScripts.player3ScoreValue;
		TextMeshScripts.player3ScoreValue = 0;
		this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
	}

	/// <summary>
	/// Scores the finished trick for the seat stolMove picks (0 human, 1 left, 2 up, 3 right),
	/// updates that seat's label and sends the four cards to that seat. Modes 1 to 6 each take 16
	/// points from the takers over a full round, mode 7 combines all of them, and modes 8 to 14
	/// repeat 1 to 7 with points added instead.
	/// </summary>
	void tableMoveAndScore(){
		switch (gameMode) {
		// Each trick costs its taker 2, so eight tricks remove 16 points in total.
		case 1:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				TextMeshScripts.yourScoreValue-=2;
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                break;
			case 1:
				stolLMove ();
				TextMeshScripts.player1ScoreValue-=2;
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                break;
			case 2:
				stolUMove ();
				TextMeshScripts.player2ScoreValue-=2;
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                break;
			case 3:
				stolRMove ();
				TextMeshScripts.player3ScoreValue-=2;
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                break;	
			}
			
			break;
		// Costs 2 per card of value 11 or 13 in the trick; a trick holding an 11, a 13, a 7 and a
		// 9 costs its taker 4.
		case 2:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.yourScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player1ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player2ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player3ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Costs 4 for each value-12 card taken; all four cost 16.
		case 3:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.yourScoreValue-=4;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player1ScoreValue-=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player2ScoreValue-=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player3ScoreValue-=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Costs 2 per color-4 card in the trick; all eight cost 16.
		case 4:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.yourScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player1ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player2ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player3ScoreValue-=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Only the single card of color 4 and value 13 counts, costing 16.
		case 5:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.yourScoreValue-=16;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player1ScoreValue-=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player2ScoreValue-=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player3ScoreValue-=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// bita does not yet include this trick, so bita.Count >= 24 holds only for the seventh and
		// eighth tricks. Each costs its taker 8, 16 in all.
		case 6:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				if (bita.Count>=24){
					TextMeshScripts.yourScoreValue-=8;
                    this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                }
				break;
			case 1:
				stolLMove ();
				if (bita.Count>=24){
					TextMeshScripts.player1ScoreValue-=8;
                    this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                }
				break;
			case 2:
				stolUMove ();
				if (bita.Count>=24){
					TextMeshScripts.player2ScoreValue-=8;
                    this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                }
				break;
			case 3:
				stolRMove ();
				if (bita.Count>=24){
					TextMeshScripts.player3ScoreValue-=8;
                    this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                }
				break;	
			}
			break;
		// Applies every rule of modes 1 to 6 to the same trick. Example: the trick (1, 12), (4,
		// 13), (2, 7), (2, 8) taken as the seventh trick costs 2 + 2 for the 13 + 4 for the 12 + 2
		// for color 4 + 16 for the color 4 value 13 card + 8 = 34.
		case 7:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				TextMeshScripts.yourScoreValue-=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.yourScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.yourScoreValue-=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.yourScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.yourScoreValue-=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.yourScoreValue-=8;
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                break;
			case 1:
				stolLMove ();
				TextMeshScripts.player1ScoreValue-=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player1ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player1ScoreValue-=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player1ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player1ScoreValue-=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player1ScoreValue-=8;
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                break;
			case 2:
				stolUMove ();
				TextMeshScripts.player2ScoreValue-=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player2ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player2ScoreValue-=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player2ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player2ScoreValue-=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player2ScoreValue-=8;
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                break;
			case 3:
				stolRMove ();
				TextMeshScripts.player3ScoreValue-=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player3ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player3ScoreValue-=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player3ScoreValue-=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player3ScoreValue-=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player3ScoreValue-=8;
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                break;	
			}
			break;
		// Modes 8 to 14 mirror modes 1 to 7 with additions; here each trick gives its taker 2.
		case 8:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				TextMeshScripts.yourScoreValue+=2;
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                break;
			case 1:
				stolLMove ();
				TextMeshScripts.player1ScoreValue+=2;
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                break;
			case 2:
				stolUMove ();
				TextMeshScripts.player2ScoreValue+=2;
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                break;
			case 3:
				stolRMove ();
				TextMeshScripts.player3ScoreValue+=2;
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                break;	
			}
			break;
		// Gives 2 per card of value 11 or 13, mirroring mode 2.
		case 9:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.yourScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player1ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player2ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player3ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Gives 4 per value-12 card, mirroring mode 3.
		case 10:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.yourScoreValue+=4;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player1ScoreValue+=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player2ScoreValue+=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player3ScoreValue+=4;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Gives 2 per color-4 card, mirroring mode 4.
		case 11:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.yourScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player1ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player2ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player3ScoreValue+=2;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Gives 16 for the color 4, value 13 card, mirroring mode 5.
		case 12:
			switch (stolMove()) {
			case 0:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.yourScoreValue+=16;
					}
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                stolDMove ();
				break;
			case 1:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player1ScoreValue+=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                stolLMove ();
				break;
			case 2:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player2ScoreValue+=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                stolUMove ();
				break;
			case 3:
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player3ScoreValue+=16;
					}
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                stolRMove ();
				break;	
			}
			break;
		// Gives 8 for each of the last two tricks, mirroring mode 6.
		case 13:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				if (bita.Count>=24){
					TextMeshScripts.yourScoreValue+=8;
                    this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                }
				break;
			case 1:
				stolLMove ();
				if (bita.Count>=24){
					TextMeshScripts.player1ScoreValue+=8;
                    this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                }
				break;
			case 2:
				stolUMove ();
				if (bita.Count>=24){
					TextMeshScripts.player2ScoreValue+=8;
                    this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                }
				break;
			case 3:
				stolRMove ();
				if (bita.Count>=24){
					TextMeshScripts.player3ScoreValue+=8;
                    this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                }
				break;	
			}
			break;
		// Mirror of mode 7: the trick from the mode 7 example would give its taker 34.
		case 14:
			switch (stolMove()) {
			case 0:
				stolDMove ();
				TextMeshScripts.yourScoreValue+=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.yourScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.yourScoreValue+=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.yourScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.yourScoreValue+=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.yourScoreValue+=8;
				}
                this.GetComponent<TextMeshScripts>().yourScore.text = TextMeshScripts.yourScoreGlobal + "(" + TextMeshScripts.yourScoreValue + ")";
                break;
			case 1:
				stolLMove ();
				TextMeshScripts.player1ScoreValue+=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player1ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player1ScoreValue+=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player1ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player1ScoreValue+=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player1ScoreValue+=8;
				}
                this.GetComponent<TextMeshScripts>().player1Score.text = TextMeshScripts.player1ScoreGlobal + "(" + TextMeshScripts.player1ScoreValue + ")";
                break;
			case 2:
				stolUMove ();
				TextMeshScripts.player2ScoreValue+=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player2ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player2ScoreValue+=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player2ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player2ScoreValue+=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player2ScoreValue+=8;
				}
                this.GetComponent<TextMeshScripts>().player2Score.text = TextMeshScripts.player2ScoreGlobal + "(" + TextMeshScripts.player2ScoreValue + ")";
                break;
			case 3:
				stolRMove ();
				TextMeshScripts.player3ScoreValue+=2;
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==11 || stol[i].value==13){
						TextMeshScripts.player3ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].value==12){
						TextMeshScripts.player3ScoreValue+=4;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4){
						TextMeshScripts.player3ScoreValue+=2;
					}
				}
				for (int i=0; i<stol.Count; i++) {
					if (stol[i].color==4 && stol[i].value==13){
						TextMeshScripts.player3ScoreValue+=16;
					}
				}
				if (bita.Count>=24){
					TextMeshScripts.player3ScoreValue+=8;
				}
                this.GetComponent<TextMeshScripts>().player3Score.text = TextMeshScripts.player3ScoreGlobal + "(" + TextMeshScripts.player3ScoreValue + ")";
                break;	
			}
			break;
		}
	}

    /// <summary>
    /// Hands a move to the card's UnitController: target position, speed, and the seat code in
    /// WhoMove. Both the played card and its final seat code come from the caller. Nothing happens
    /// when ButtonScript.scriptDontStop is false.
    /// </summary>
    void MoveCardReliase(Vector3 positionPrim, GameObject gameObject, int speed, int WhoMove)
    {
        if (ButtonScript.scriptDontStop)
        {
            unitContr = (UnitController)gameObject.GetComponent(typeof(UnitController));
            unitContr.Speed = speed;
            unitContr.WhoMove = WhoMove;
            unitContr.primaryPosition = positionPrim;
            unitContr.onePlay = true;
            unitContr.needMove = true;
        }
    }
    /// <summary>
    /// Advances the trick once seat WhoMove's card has arrived: if four cards are down it scores
    /// the trick, otherwise the next seat plays. Case n plays seat n+1 and tags that move with
    /// WhoMove n+1, so the chain runs left, up, right and then back to the human.
    /// </summary>
    public void MoveCardReliaseContinue(int WhoMove)
    {
        if (ButtonScript.scriptDontStop)
        {
            // A trick led by any seat reaches four cards exactly when the seat before the leader
            // has played. For example, when left leads, the human's card is the fourth, and the
            // call for seat 0 scores the trick.
            if (stol.Count >= 4)
            {
                tableMoveAndScore();
            }
            else
            {
                // Lowered before each computer card is placed; after the human leads at 14, the
                // left, up and right cards land at z 13, 12 and 11.
                depth--;
                switch (WhoMove)
                {
                    case 0:
                        startLeftPlayer();
                        MoveCardReliase(new Vector3(-widthCard / 2, heightCard / 2, depth), cardL, 30, 1);
                        break;
                    case 1:
                        startUpPlayer();
                        MoveCardReliase(new Vector3(0, heightCard, depth), cardU, 30, 2);
                        break;
                    case 2:
                        startRightPlayer();
                        MoveCardReliase(new Vector3(widthCard / 2, heightCard / 2, depth), cardR, 30, 3);

                        break;
                    // The human's turn: input comes back on and cards that do not follow the lead
                    // color are dimmed. In the listed modes, color-4 cards may then also be
                    // restricted.
                    case 3:
                        moveTrigger = true;
                        cardBlackout();
                        //фильтр на прорезку
                        switch (gameMode)
                        {
                            case 4:
                            case 5:
                            case 7:
                            case 11:
                            case 12:
                            case 14:
                                cardInFilter();
                                break;
                            default:
                                break;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// In the listed modes, dims and disables the human's color-4 cards when three things hold: the
    /// lead is not color 4 and the human holds the lead color, the human holds at least one card of
    /// another color, and PlayerCardValue.heartsInGame(bita) returns false. A hand made only of
    /// color-4 cards is never restricted.
    /// </summary>
    void cardInFilter()
    {
        bool cardYellYouFilter = false;//проверка на наличии карт 
        bool cardFilterOne = true;//проверка на наличии карт 

        for (int x = 0; x < youPlayer.Count; ++x) //проверка на наличии карт в стоке
        {
            if ((stol[0].color != 4) && (youPlayer[x].color == stol[0].color))
            {
                cardYellYouFilter = true;
            }
            if (youPlayer[x].color != 4) //проверка на наличии карт с цветом heart и в игре
            {
                cardFilterOne = false;
            }
        }
        if (((PlayerCardValue.heartsInGame(bita) == false) && cardYellYouFilter == true) && (cardFilterOne == false))
        {
            for (int x = 0; x < youPlayer.Count; ++x)
            {
                if ((cardE[x].GetComponent<componentCandV>().color == 4))
                {
                    cardE[x].renderer.material.color = Color.gray;
                    cardE[x].GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
    }
    /// <summary>
    /// Lead-turn version of cardInFilter: when heartsInGame(bita) is false and the human holds at
    /// least one non-color-4 card, color-4 cards cannot be led. An empty hand or an all-color-4
    /// hand leaves every card enabled.
    /// </summary>
    void cardInFilterFirst()
    {
        //Эта функция фильтрует первый ход
        bool cardFilterOne = true;//проверка на наличии карт 

        for (int x = 0; x < youPlayer.Count; ++x)
        {
            if (youPlayer[x].color != 4) //проверка на наличии карт с цветом heart и в игре
            {
                cardFilterOne = false;
            }
        }
        if ((PlayerCardValue.heartsInGame(bita) == false) && (cardFilterOne == false))
        {
            for (int x = 0; x < youPlayer.Count; ++x)
            {
                if ((cardE[x].GetComponent<componentCandV>().color == 4))
                {
                    cardE[x].renderer.material.color = Color.gray;
                    cardE[x].GetComponent<BoxCollider>().enabled = false;
                }
            }
        }

    }
    /// <summary>
    /// Makes the human follow the lead color: if any card in the hand matches stol[0].color, every
    /// other card is greyed and its collider disabled. If none match, every card stays playable.
    /// clear later re-enables exactly these cards.
    /// </summary>
    void cardBlackout()
    {
        if (ButtonScript.scriptDontStop)
        {
            bool cardYellMove = false;//проверка на наличии карт в стоке
            for (int i = 0; i < youPlayer.Count; ++i)
            {
                if (youPlayer[i].color == stol[0].color)
                {
                    cardYellMove = true;
                    break;
                }
            }
            if (cardYellMove)
            {
                for (int i = 0; i < youPlayer.Count; ++i)//блюр на остальных карт 
                {
                    if (youPlayer[i].color != stol[0].color) //если цвет не совпадает
                    {
                        cardE[i].renderer.material.color = Color.gray;
                        cardE[i].GetComponent<BoxCollider>().enabled = false;
                    }
                }
            }
        }
    }
    //обработка первого хода
    void firstMove(int player)
    {
        switch (player)
        {
            case 0:
                moveTrigger = true;
                switch (gameMode)
                {
                    case 4:
                    case 5:
                    case 7:
                    case 11:
                    case 12:
                    case 14:
                        // Only the human's lead is filtered here; computer seats choose their own
                        // lead through playerMove.
                        cardInFilterFirst();
                        break;
                    default:
                        break;

                }
                break;
            case 1:
                startLeftPlayer();
                moveTrigger = false;
                MoveCardReliase(new Vector3(-widthCard / 2, heightCard / 2, depth), cardL, 30, 1);
                break;
            case 2:
                startUpPlayer();
                moveTrigger = false;
                MoveCardReliase(new Vector3(0, heightCard, depth), cardU, 30, 2);
                break;
            case 3:
                startRightPlayer();
                moveTrigger = false;
                MoveCardReliase(new Vector3(widthCard / 2, heightCard / 2, depth), cardR, 30, 3);
                break;
        }
    }
	/// <summary>
	/// Lets the left seat choose a card index with playerMove, shows that card on the left plane,
	/// and moves it from the hand onto stol. This must run before the plane is moved, so the
	/// material and stol are already set when the move starts.
	/// </summary>
	void startLeftPlayer(){
		if (ButtonScript.scriptDontStop) {
			location=0;
			int cardMove=PlayerCardValue.playerMove(leftPlayer, stol, gameMode, bita,hard,location);
			cardL.renderer.material = (Material)leftPlayer[cardMove].materialCard;
			stol.Add(leftPlayer[cardMove]);
			leftPlayer.RemoveAt(cardMove);
		}
	}
	/// <summary>
	/// Same steps as startLeftPlayer for the top seat, with location 1.
	/// </summary>
	void startUpPlayer(){
		if (ButtonScript.scriptDontStop) {
			location=1;
			int cardMove=PlayerCardValue.playerMove(upPlayer, stol, gameMode, bita,hard,location);
			cardU.renderer.material = (Material)upPlayer[cardMove].materialCard;
			stol.Add(upPlayer[cardMove]);
			upPlayer.RemoveAt(cardMove);
		}
	}
	/// <summary>
	/// Same steps as startLeftPlayer for the right seat, with location 2.
	/// </summary>
	void startRightPlayer(){
		if (ButtonScript.scriptDontStop) {
			location=2;
			int cardMove=PlayerCardValue.playerMove(rightPlayer, stol, gameMode, bita,hard,location);
			cardR.renderer.material = (Material)rightPlayer[cardMove].materialCard;
			stol.Add(rightPlayer[cardMove]);
			rightPlayer.RemoveAt(cardMove);
		}
	}
	/// <summary>
	/// Creates the three computer planes at their resting spots just outside the view. With sx 16,
	/// sy 10 and a card size of 4 by 5.36, left sits at (-10, 2.68), top at (0, 7.68) and right at
	/// (10, 2.68). Their z values of 12, 12.5 and 13 keep them apart from each other.
	/// </summary>
	void createCardComputer(){
		// The planes of an earlier game go first, so a new game leaves no copies behind.
		Destroy(cardL); Destroy(cardU); Destroy(cardR);
			positionL=new Vector3(-sx/2-widthCard/2, heightCard/2, 12);
			cardL=Instantiate(planeShirt) as GameObject; 
		cardL.transform.position = positionL;
		cardL.transform.localScale = new Vector3(-widthCard, heightCard, 1);
		
		cardL.name="cardL";
		
		positionU=new Vector3(0, sy/2+heightCard/2, 12.5f);
			cardU=Instantiate(planeShirt) as GameObject; 
		cardU.transform.position = positionU;
		cardU.transform.localScale = new Vector3(-widthCard, heightCard, 1);

		cardU.name="cardU";
		
		positionR=new Vector3(sx/2+widthCard/2, heightCard/2, 13);
			cardR=Instantiate(planeShirt) as GameObject;
		cardR.transform.position = positionR;
		cardR.transform.localScale = new Vector3(-widthCard, heightCard, 1);
		cardR.name="cardR";
	}
	/// <summary>
	/// The particle object is cloned at the world origin and left in the scene.
	/// </summary>
	void fireWorksStart()
	{
		GameObject fireWorkParticles = (GameObject)Instantiate(fireWork);
		fireWorkParticles.transform.position = new Vector3(0f,0f,0f);
	}
	/// <summary>
	/// Sizes the cards from the camera and lays out the human hand as two rows of four. Example:
	/// orthographicSize 5 and aspect 1.6 give sy 10, sx 16, a card width of 4 (a quarter of the
	/// view) and a height of 5.36. It needs youPlayer to hold the new deal at indexes 0 to 7 and
	/// cardE to be empty, because cardE[i] is read by position.
	/// </summary>
	void cardIniz(){
        sy = Camera.mainCamera.orthographicSize * 2.0f;
        sx = sy * Camera.mainCamera.aspect;
        widthCard = sx/4;
		float relief=1.34f;
		heightCard = widthCard * relief;
		int i=0;
		for (int y=0; y<2; y++) {
			for (int x=0; x<4; x++){ 

				// Columns sit at x = -6, -2, 2, 6 in the example. Row 0 sits at y ≈ -4.73 and row
				// 1 at y ≈ -1.59 (0.88 of two thirds of a card higher), with z 16 and 18 keeping
				// the rows at different depths.
				Vector3 positionCard=new Vector3(x*widthCard-sx/2+(widthCard/2), -Camera.mainCamera.orthographicSize+((y)*0.88f*(heightCard/1.5f))+(0.05f*heightCard), 16+(y*2));
				Quaternion rotation = Quaternion.Euler (0,0,0);
				cardE.Add(Instantiate(card, positionCard ,rotation) as GameObject);
				//Card rotation 180
				cardE[i].transform.localScale = new Vector3(-widthCard, heightCard, 1);
				// Copies the matching youPlayer entry onto the scene card so a picked-up card
				// carries its color, value and seat.
				cardE[i].renderer.material = (Material)youPlayer[i].materialCard;
				cardE[i].GetComponent<componentCandV>().color=youPlayer[i].color;
				cardE[i].GetComponent<componentCandV>().value=youPlayer[i].value;
				cardE[i].GetComponent<componentCandV>().player=youPlayer[i].player;

				// The name is the card's index at deal time; transformCard parses it into
				// positionDelete.
				cardE[i].name=i.ToString();
				i++;
			}
		
        }
	}
	/// <summary>
	/// Builds the 32-card deck in the order color 2, 3, 4, 1, each with values 7 through 14. Index
	/// 0 is (2, 7), index 8 is (3, 7) and index 31 is (1, 14). sh is not advanced after the last
	/// card, because index 31 is the final slot.
	/// </summary>
	void addTexture(){
		int sh=0;
		int val=7;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_7;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_8;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_9;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_10;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_11;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_12;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_13;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_2_14;
			cardAll [sh].color = 2;
			cardAll [sh].value = val;
			sh++;
			
			// val goes back to 7 at each color change, so every color gets the same eight values.
			val=7;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_7;
			cardAll [sh].color =3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_8;
			cardAll [sh].color = 3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_9;
			cardAll [sh].color = 3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_10;
			cardAll [sh].color =3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_11;
			cardAll [sh].color =3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_12;
			cardAll [sh].color = 3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_13;
			cardAll [sh].color =3;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_3_14;
			cardAll [sh].color =3;
			cardAll [sh].value = val;
			sh++;

			val=7;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_7;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_8;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_9;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_10;
			cardAll [sh].color =4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_11;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_12;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_13;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_4_14;
			cardAll [sh].color = 4;
			cardAll [sh].value = val;
			sh++;
			
			val=7;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_7;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_8;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_9;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_10;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_11;
			cardAll [sh].color =1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_12;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_13;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
			sh++;
			val++;
			cardAll[sh] = new Card ();
		cardAll [sh].materialCard = card_1_14;
			cardAll [sh].color = 1;
			cardAll [sh].value = val;
	}
	/// <summary>
	/// Shuffles cardAll with 64 random swaps; a swap may pick the same slot twice and do nothing.
	/// It then deals consecutive blocks: 0-7 human, 8-15 left, 16-23 up, 24-31 right, stamping each
	/// card's seat. The lists are appended to, so they must be empty beforehand.
	/// </summary>
	void randomCard(){
		Card temp;
		for (int i=0; i<64; i++) {
			int random1=UnityEngine.Random.Range(0,32);
			int random2=UnityEngine.Random.Range(0,32);
			temp=cardAll[random1] ;
			cardAll[random1]=cardAll[random2];
			cardAll[random2]=temp;
		}
		int x=0;
		int node=0;
		while (node<8){
			youPlayer.Add(cardAll[x]);
			youPlayer[node].player=0;
			node++;
			x++;
		}
		int left=0;
		while (left<8){
			leftPlayer.Add(cardAll[x]);
			leftPlayer[left].player=1;
			left++;
			x++;
			
		}
		int up=0;
		while (up<8){
			upPlayer.Add(cardAll[x]);
			upPlayer[up].player=2;
			up++;
			x++;
		}
		int right=0;
		while (right<8){
			rightPlayer.Add(cardAll[x]);
			rightPlayer[right].player=3;
			right++;
			x++;
		}
		// Only the computer hands are sorted, by color first. List.Sort is not stable, so the
		// passes below order the values within each color.
		leftPlayer.Sort((a, b) => a.color.CompareTo (b.color));
		upPlayer.Sort((a, b) => a.color.CompareTo (b.color));
		rightPlayer.Sort((a, b) => a.color.CompareTo (b.color));
		// Bubble pass that swaps neighbours only when they share a color; since colors are already
		// grouped, the result is ordered by color, then value, for example (1, 12), (1, 8) becomes
		// (1, 8), (1, 12).
		for (int i = leftPlayer.Count() - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if(leftPlayer[j].color==leftPlayer[j+1].color && leftPlayer[j].value>leftPlayer[j+1].value){
					Card temp1 = leftPlayer[j];
					leftPlayer[j]=leftPlayer[j+1];
					leftPlayer[j+1]=temp1;
				}	
			}
		}
		for (int i = upPlayer.Count() - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if(upPlayer[j].color==upPlayer[j+1].color && upPlayer[j].value>upPlayer[j+1].value){
					Card temp2 = upPlayer[j];
					upPlayer[j]=upPlayer[j+1];
					upPlayer[j+1]=temp2;
				}	
			}
		}
		for (int i = rightPlayer.Count() - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if(rightPlayer[j].color==rightPlayer[j+1].color && rightPlayer[j].value>rightPlayer[j+1].value){
					Card temp3 = rightPlayer[j];
					rightPlayer[j]=rightPlayer[j+1];
					rightPlayer[j+1]=temp3;
				}	
			}
		}
	}
    /// <summary>
    /// One card: materialCard holds the Material (cast on use), color 1 to 4 and value 7 to 14 come
    /// from addTexture, and player 0 to 3 is the owning seat set by randomCard.
    /// </summary>
    public class Card
    {
        public object materialCard;
        public int color;
        public int value;
        public int player;
    }
    /// <summary>
    /// One seat's name and global total, used by whoWinner to rank the seats.
    /// </summary>
    public class Winner
    {
        public string name;
        public int value;
    }
}

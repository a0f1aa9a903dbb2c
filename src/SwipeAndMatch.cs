/*
 * Runs a turn-based game on a 4-by-8 integer board whose cells start hidden. It lays out pooled
 * piece objects and invisible "tile" cubes to fit the screen. Mouse press, drag and release become
 * lift, move or flip actions, after which a search engine takes the next turn following a short
 * delay. m_ChessBoard is the live board, and m_BackupChessBoard is a copy taken on press that is
 * used to validate a drop and to restore the board on cancel. Start must initialise the engine
 * classes, reset and shuffle the board, and call InitLevel before Update can map clicks to cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using TalsanixPool;

public class SwipeAndMatch : MonoBehaviour
{
	//board cell values
	const int NO_CHESS = 0;
	/// <summary>
	/// Cell value for a piece not yet turned; flipping replaces it with the value at the same cell
	/// of GlobalSettings.InitChessBoard.
	/// </summary>
	const int HIDDEN_CHESS = 15;
	//player colors
	const int PLAYER_AUTO = 0;
	/// <summary>
	/// PLAYER_AUTO means no side is chosen yet; the first flip sets PlayerColor to red or black
	/// according to the revealed piece.
	/// </summary>
	const int PLAYER_BLACK = 1;
	const int PLAYER_RED = 2;

    public GameObject maincontrolobj;
    /// <summary>
    /// Half the tile spacing; SAM_GridPositions.GetGridPosition uses it as the radius when matching
    /// a world point to a cell centre.
    /// </summary>
    public static float halfStep;
	/// <summary>
	/// Indexed [row, column], the same [y, x] order as m_ChessBoard and SAM_GridPositions.
	/// </summary>
	public static SAM_PlayingPiece[,] PlayingPieces;
    /// <summary>
    /// The single active component; OnEnable removes any further copy.
    /// </summary>
    public static SwipeAndMatch instance;
    private static Vector3 left, top, right, bottom;
    private static Touch touch;
	
	//pool
	public GameObject elementPrefab;
	public GameObject elementParent;
	public ElementData[] elementData;
	//elements per column
	//elements per row
	public static int Rows = 8;
	public static int Columns = 8;
	Vector3 generalScale;
	//initial position for tile board (top-left)
	public Vector3 startPosition;
	//step between tiles
	public float step;
	//padding in grid tiles
	public float elementsPadding = 0.05f;
	//top offset in percentage
	public float topOffset = 0.05f;
	private float topOffsetPx;
	//tiles side offset in percentage
	public float sideOffset = 0.05f;
	private float sideOffsetPx;
	
	//z position for camera
	private float zAxis;
	//indexes of pieces to use
	private List<int> piecesToUse = new List<int>();
	//if gotFinger, the finger is over a piece
	private bool gotFinger;
	//index of piece that is been drag
	private int fingerIndex = -1;
	//hit info
	private RaycastHit hit = new RaycastHit();
	//Element pool
	PoolingSystem<GameObject> elementsPool;
	//scale calculated
	bool GotScale;
	
	/// <summary>
	/// Once set, CheckOnMove, CheckNow and myRunAI all return without acting.
	/// </summary>
	bool m_bGameOver = false;

	/// <summary>
	/// Live board indexed [y, x]; it always has 4 rows and 8 columns, whatever Rows and Columns
	/// hold.
	/// </summary>
	public int[,] m_ChessBoard = new int[4, 8];
	int[,] m_BackupChessBoard = new int[4, 8];
	/// <summary>
	/// nChessID holds the value lifted on press; NO_CHESS means nothing is lifted.
	/// </summary>
	MOVECHESS m_MoveChess = new MOVECHESS();
	/// <summary>
	/// Source cell of the lifted piece, set by CheckOnMove; it stays -1 until the first lift.
	/// </summary>
	int m_ptMoveChessX = -1;
	int m_ptMoveChessY = -1;
	
	PlayMakerFSM fsm;
	
	/// <summary>
	/// While true, Update ignores input and counts time until fMaxRunAIDeltaTime (1 s) has passed,
	/// then calls myRunAI once.
	/// </summary>
	bool bRunAI = false;
	float fRunAIDeltaTime = 0.0f;
	float fMaxRunAIDeltaTime = 1.0f;
	
	public UISprite sprite_select1;
	public UISprite sprite_select2;
	
	/// <summary>
	/// Parking position for both selection sprites when nothing is selected.
	/// </summary>
	Vector3 vSelect1InitPos = new Vector3(0.0f, 0.0f, -1000.0f);
	Vector2 vTouchPosTemp = Vector2.zero;
	
	/// <summary>
	/// The first enabled component claims instance and fetches the PlayMaker FSM used for win and
	/// fail events.
	/// </summary>
	void OnEnable()
	{
		//if not instance, this script is in charge
		if( instance == null ) {
			instance = this;
			
			if (maincontrolobj != null) {
				fsm = maincontrolobj.GetComponent<PlayMakerFSM>();
			}
		} else {
			//else destroy this new matchswipe
			DestroyImmediate(this);
			// DestroyImmediate(this) removes only this component, not its GameObject.
			return;
		}
	}
	
	void OnDisable()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
	
	/// <summary>
	/// Fills every cell with HIDDEN_CHESS and clears the lifted-piece state.
	/// </summary>
	void myInit()
	{
		m_bGameOver = false;
		
		m_ChessBoard = null;
		m_ChessBoard = new int[4, 8];
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				m_ChessBoard[i, j] = HIDDEN_CHESS;
			}
		}
		

		m_BackupChessBoard = null;
		m_BackupChessBoard = new int[4, 8];
		
		m_MoveChess.nChessID = NO_CHESS;
		m_MoveChess.x = 0;
		m_MoveChess.y = 0;
		m_ptMoveChessX = -1;
		m_ptMoveChessY = -1;
	}
	
	/// <summary>
	/// Makes 32 swaps of cell [0,0] of InitChessBoard with a random cell. Random.Range with ints
	/// excludes the max, so rows are 0-3 and columns 0-7. Start calls it three times, for 96 swaps.
	/// </summary>
	void ShuffleInitChessBoard()
	{
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				int x1 = UnityEngine.Random.Range(0, 4);
				int y1 = UnityEngine.Random.Range(0, 8);
				
				int nTemp = GlobalSettings.InitChessBoard[0, 0];
				GlobalSettings.InitChessBoard[0, 0] = GlobalSettings.InitChessBoard[x1, y1];
				GlobalSettings.InitChessBoard[x1, y1] = nTemp;
			}
		}
	}
	
	/// <summary>
	/// Sets up the engines before the board so SetSearchDepth and the later searches use
	/// initialised state. The pool is sized from Rows*Columns before InitLevel changes those
	/// values.
	/// </summary>
	void Start()
	{
		SearchEngine.Init();
		MoveGenerator.Init();
		Eveluation.Init();
		
		myInit();
		
		ShuffleInitChessBoard();
		ShuffleInitChessBoard();
		ShuffleInitChessBoard();
		
		
		SearchEngine.SetSearchDepth(3);
		
		//Init pool
		elementsPool = new PoolingSystem<GameObject>( elementPrefab, Rows * Columns, elementParent );
		//default init
		InitLevel( 8, 4 );
	}

	/// <summary>
	/// Input is read only while the AI is idle.
	/// </summary>
	void Update()
	{
		if (false == bRunAI)
		{
			GameObject goObj = null;
			//starting touch
			if( !gotFinger && Input.GetMouseButtonDown(0) )
			{
				// Only colliders tagged "tile", the invisible cubes built in NewPieces, count as
				// cells; the ray reaches 200 units.
				Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit, 200)) {
					if (hit.collider.gameObject.CompareTag("tile")) {
						gotFinger = true;
						goObj = hit.collider.gameObject;
						CheckOnMove(hit.collider.gameObject);
					}
				}
			}
			
			// goObj is a local, so it is set only in the press frame; on later frames
			// sprite_select2 follows any tile under the pointer.
			if( gotFinger && Input.GetMouseButton(0) )
			{
				Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit, 200)) {
					if (hit.collider.gameObject.CompareTag("tile") && hit.collider.gameObject != goObj) {
						if (null != sprite_select2)
						{
							sprite_select2.transform.position = hit.collider.gameObject.transform.position;
						}
					}
				}
			}
			
			// Releasing over a tile commits the action; releasing anywhere else restores the
			// snapshot.
			if (gotFinger && Input.GetMouseButtonUp(0))
			{
				gotFinger = false;
				Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit, 200)) {
					if (hit.collider.gameObject.CompareTag("tile")) {
						CheckNow(hit.collider.gameObject);
					} else {
						DropGiveup();
					}
				} else {
					DropGiveup();
				}
			}
		}
		else
		{
			fRunAIDeltaTime += Time.deltaTime;
			if (fRunAIDeltaTime > fMaxRunAIDeltaTime)
			{
				fRunAIDeltaTime = 0.0f;
				myRunAI();
			}
		}
	}
	
	/// <summary>
	/// Takes columns first, then rows. It does nothing when no instance is active.
	/// </summary>
	public static void InitLevel( int columns, int rows )
	{
		if( instance == null )
			return;
		
        Rows = rows;
        Columns = columns;
		instance.initLevel();
	}
	
	//Init level
	private void initLevel()
	{
		Camera.mainCamera.orthographic = true;
		// An orthographic size of half the screen height makes one world unit equal one pixel
		// vertically; the integer division turns 1080 into 540.
		Camera.mainCamera.orthographicSize = Screen.height / 2;
		//base depth
		zAxis = -Camera.mainCamera.transform.position.z;
		//calculate "step" between tiles
		float maxSize = Mathf.Max( Columns, Rows );
		
		topOffsetPx = Screen.height * topOffset;
		sideOffsetPx = Screen.width * sideOffset;
		
		left = Camera.main.ScreenToWorldPoint(new Vector3( sideOffsetPx, Screen.height - topOffsetPx, zAxis));
		right = Camera.main.ScreenToWorldPoint(new Vector3( Mathf.Min( Screen.width, Screen.height ) - sideOffsetPx, Screen.height - topOffsetPx, zAxis ));
		// Spacing spreads the width between the two top corners over the larger board side. For
		// example, left.x -300, right.x 200 and maxSize 8 give step 62.5 and halfStep 31.25.
		step = (Mathf.Abs(left.x) + Mathf.Abs(right.x)) / maxSize;
		halfStep = step/2f;
		//calculate grid board start position
		startPosition = new Vector3(-Mathf.Abs(left.x) + halfStep, left.y - halfStep, zAxis - 1f);
		
		Vector3 leftTMP = Camera.main.ScreenToWorldPoint(new Vector3( Screen.width, 0f, Camera.main.transform.position.z ));
		// Shifts the board sideways by half the gap between the screen's world width and the board
		// width, then subtracts the side offset in pixels.
		startPosition.x += (Mathf.Abs(Mathf.Abs(leftTMP.x*2f) - step * Columns)/2f) - sideOffsetPx;
		
		//destroy old grid
		if( PlayingPieces != null )
		{
			foreach(SAM_PlayingPiece pp in PlayingPieces)
			{
				if( pp != null && pp.Piece != null )
					DestroyImmediate(pp.Piece);
			}
		}
		//create new grid
		PlayingPieces = new SAM_PlayingPiece[Rows, Columns];
		//init grid positions
		SAM_GridPositions.Init();
		//init "general scale", used to resize and fit screen
		GotScale = false;
		//get indexes of tiles to use
		GetPiecesToUse();
		//create new pieces
		NewPieces();
		
		// Must come after NewPieces, because generalScale is computed there.
		if (null != sprite_select1)
		{
			sprite_select1.transform.position = vSelect1InitPos;
			sprite_select1.transform.localScale = generalScale;
		}
		if (null != sprite_select2)
		{
			sprite_select2.transform.position = vSelect1InitPos;
			sprite_select2.transform.localScale = generalScale;
		}
	}

	/// <summary>
	/// Press handler. It highlights the tile, snapshots the board, and lifts the piece only if it
	/// belongs to PlayerColor: it stores the id and source cell, then clears the cell. Hidden or
	/// opposing pieces, or an unchosen side, leave nothing lifted, so CheckNow takes its flip
	/// branch.
	/// </summary>
	private void CheckOnMove(GameObject obj)
	{
		if (m_bGameOver)
		{
			return;
		}
		
		
		if (null != sprite_select1)
		{
			Vector3 vSelectTemp = Vector3.zero;
			vSelectTemp.x = obj.transform.position.x;
			vSelectTemp.y = obj.transform.position.y;
			vSelectTemp.z = obj.transform.position.z;	
			sprite_select1.transform.position = vSelectTemp;
		}


		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				m_BackupChessBoard[i, j] = m_ChessBoard[i, j];
			}
		}
		
		GridPoint gp = SAM_GridPositions.GetGridPosition(obj.transform.position);
		if (PLAYER_RED == GlobalSettings.PlayerColor)
		{
			if (GlobalSettings.IsRed(m_ChessBoard[gp.y, gp.x]))
			{
				m_ptMoveChessX = gp.x;
				m_ptMoveChessY = gp.y;
				m_MoveChess.nChessID = m_ChessBoard[m_ptMoveChessY, m_ptMoveChessX];
				m_ChessBoard[m_ptMoveChessY, m_ptMoveChessX] = NO_CHESS;
			}			
		}
		else if (PLAYER_BLACK == GlobalSettings.PlayerColor)
		{
			if (GlobalSettings.IsBlack(m_ChessBoard[gp.y, gp.x]))
			{
				m_ptMoveChessX = gp.x;
				m_ptMoveChessY = gp.y;
				m_MoveChess.nChessID = m_ChessBoard[m_ptMoveChessY, m_ptMoveChessX];
				m_ChessBoard[m_ptMoveChessY, m_ptMoveChessX] = NO_CHESS;
			}			
		}
	}
	
	private void CheckNow(GameObject obj)
	{
		if (m_bGameOver)
		{
			return;
		}
		
		if (null != sprite_select1)
		{
			sprite_select1.transform.position = vSelect1InitPos;
		}
		if (null != sprite_select2)
		{
			sprite_select2.transform.position = vSelect1InitPos;
		}
		
		
		GridPoint gp = SAM_GridPositions.GetGridPosition(obj.transform.position);
		bool bGotAGoodMove = false;
		
		int x2 = gp.x;
		int y2 = gp.y;
		
		// A lifted piece is accepted if MoveGenerator approves the move on the snapshot, or if the
		// target is hidden. A hidden target only restores the board, leaving bGotAGoodMove false.
		if (m_MoveChess.nChessID > NO_CHESS)
		{
			
			if (true == MoveGenerator.IsValidMove(m_BackupChessBoard,
			    m_ptMoveChessX, m_ptMoveChessY,
			    x2, y2)
			    || m_BackupChessBoard[y2, x2] == HIDDEN_CHESS)
			{
				if (m_BackupChessBoard[y2, x2] == HIDDEN_CHESS)
				{
					for (int i = 0; i < 4; i++)
					{
						for (int j = 0; j < 8; j++)
						{
							m_ChessBoard[i, j] = m_BackupChessBoard[i, j];
						}
					}
				}
				else
				{
					// A capture is recorded as lost for the opponent: a red player adds to the
					// black losses, and a black player adds to the red losses.
					if (m_ChessBoard[y2, x2] != NO_CHESS)
					{
						if (PLAYER_RED == GlobalSettings.PlayerColor)
						{
							SearchEngine.AddBLostChess(m_ChessBoard[y2, x2]);
						}
						else if (PLAYER_BLACK == GlobalSettings.PlayerColor)
						{
							SearchEngine.AddRLostChess(m_ChessBoard[y2, x2]);
						}
					}
					m_ChessBoard[y2, x2] = m_MoveChess.nChessID;
					
					if (PlayingPieces[y2, x2] != null)
					{
						ReleasePiece(PlayingPieces[y2, x2].Piece);
						PlayingPieces[y2, x2].Piece = null;
						PlayingPieces[y2, x2] = null;
					}
					
					// The source cell was already set to NO_CHESS in CheckOnMove; its pooled
					// object is released here and a fresh one is placed at the target.
					if (PlayingPieces[m_ptMoveChessY, m_ptMoveChessX] != null)
					{
						ReleasePiece(PlayingPieces[m_ptMoveChessY, m_ptMoveChessX].Piece);
						PlayingPieces[m_ptMoveChessY, m_ptMoveChessX].Piece = null;
						PlayingPieces[m_ptMoveChessY, m_ptMoveChessX] = null;
					}
					
					NewPiece(x2, y2, m_MoveChess.nChessID);
					
					bGotAGoodMove = true;
				}
			}
			else
			{
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						m_ChessBoard[i, j] = m_BackupChessBoard[i, j];
					}
				}
			}
		}
		else
		{
			// Nothing lifted: releasing on a hidden cell flips it, using the snapshot taken at
			// press time.
			if (m_BackupChessBoard[y2, x2] == HIDDEN_CHESS)
			{
				if (PLAYER_AUTO == GlobalSettings.PlayerColor)
				{
					if (GlobalSettings.IsRed(GlobalSettings.InitChessBoard[y2, x2])) {
						GlobalSettings.PlayerColor = PLAYER_RED;
					}
					else {
						GlobalSettings.PlayerColor = PLAYER_BLACK;
					}
					
					ShowTwoSideColor();
				}
				
				m_ChessBoard[y2, x2] = GlobalSettings.InitChessBoard[y2, x2];
				PlayingPieces[y2, x2].pieceScript.Select();
				bGotAGoodMove = true;
			}
			else
			{
				
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						m_ChessBoard[i, j] = m_BackupChessBoard[i, j];
					}
				}
			}
		}
		
		// The lifted id is cleared on every path, so the next press starts clean.
		m_MoveChess.nChessID = NO_CHESS;

		AudioManager.Instance().PlayDropSound();
		
		int nIsGameOver = SearchEngine.IsGameOver();
		// For a red player a result of 1 means a win, and for a black player a result of 2 does;
		// any other positive result sends a fail event.
		if (nIsGameOver > 0)
		{
			m_bGameOver = true;
			
			if (null != fsm)
			{
				if (PLAYER_RED == GlobalSettings.PlayerColor)
				{
					if (nIsGameOver == 1)
					{
						fsm.SendEvent("gotoWin");
					}
					else
					{
						fsm.SendEvent("gotoFailed");
					}
				}
				else
				{
					if (nIsGameOver == 2)
					{
						fsm.SendEvent("gotoWin");
					}
					else
					{
						fsm.SendEvent("gotoFailed");
					}
				}
			}
			
			
		}
		else
		{
			// The AI turn is queued only after an accepted move or flip, and only while the game
			// goes on.
			if (bGotAGoodMove)
			{
				bRunAI = true;
			}
		}
	}
	
	/// <summary>
	/// Cancels a press: parks both sprites, restores the snapshot and drops the lifted id; the
	/// source cell fields are left as they are.
	/// </summary>
	private void DropGiveup()
	{
		if (null != sprite_select1)
		{
			sprite_select1.transform.position = vSelect1InitPos;
		}
		if (null != sprite_select2)
		{
			sprite_select2.transform.position = vSelect1InitPos;
		}
		
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				m_ChessBoard[i, j] = m_BackupChessBoard[i, j];
			}
		}
		
		m_MoveChess.nChessID = NO_CHESS;
	}
	
	private void myRunAI()
	{
		if (m_bGameOver)
		{
			return;
		}
		
		// The search receives the live board after the player's turn.
		SearchEngine.SearchAGoodMove(m_ChessBoard);
		
		AudioManager.Instance().PlayDropSound();
		
		int nIsGameOver = SearchEngine.IsGameOver();
		if (nIsGameOver > 0)
		{
			m_bGameOver = true;
			
			if (null != fsm)
			{
				if (PLAYER_RED == GlobalSettings.PlayerColor)
				{
					if (nIsGameOver == 1)
					{
						fsm.SendEvent("gotoWin");
					}
					else
					{
						fsm.SendEvent("gotoFailed");
					}
				}
				else
				{
					if (nIsGameOver == 2)
					{
						fsm.SendEvent("gotoWin");
					}
					else
					{
						fsm.SendEvent("gotoFailed");
					}
				}
			}
		}
		
		// Clearing the flag returns Update to input handling.
		bRunAI = false;
	}

	//set general scale to resize board to fit screen
	private void SetGeneralScale(SAM_PlayingPiece piece)
	{	
		float r = 1.0f;

		float halflength = Mathf.Max( Columns, Rows );

		// halflength cancels out, so r = step / (piece width + 2*padding). For example, step 62.5,
		// width 100 and padding 0.05 give r ≈ 0.624.
		r = step * halflength / ((piece.pieceScript.GetBounds().size.x + (2f * elementsPadding)) * halflength);
		generalScale = new Vector3(r, r, 1f);
		GotScale = true;
	}

    /// <summary>
    /// Places a pooled piece at cell (x, y) using the same layout formula as NewPieces. elementData
    /// is indexed nChessID - 1, so ids start at 1. Grid positions and tile cubes are not touched,
    /// since those come from NewPieces.
    /// </summary>
    public void NewPiece(int x, int y, int nChessID)
    {
        float tileX = 0f, tileY = 0f;

        //calculate position
        tileX = startPosition.x + x * step;
        tileY = startPosition.y - y * step;

        //get new/reused object from pool
		PlayingPieces[y, x] = new SAM_PlayingPiece(elementsPool.GetElement());
        //set position
		PlayingPieces[y, x].Piece.transform.position = new Vector3(tileX, tileY, startPosition.z);
        //set piece	
		PlayingPieces[y, x].pieceScript.data = elementData[nChessID - 1];
		PlayingPieces[y, x].pieceScript.Select();
        //set general scale
        PlayingPieces[y, x].Piece.transform.localScale = generalScale;
    }

	//release a piece and add to the pool
	public void ReleasePiece( GameObject obj )
	{
		elementsPool.ReleaseElement( obj, false );
	}


	//generate pieces
	void NewPieces()
	{
		for (int i = 0; i < Rows; i++)
		{
			for (int j = 0; j < Columns; j++)
			{
				float tileX = 0f, tileY = 0f;
				
				//calculate position
				tileX = startPosition.x + j * step;
				tileY = startPosition.y - i * step;
				
				int nIndex = GlobalSettings.InitChessBoard[i, j];
				
				//get new/reused object from pool
				PlayingPieces[i, j] = new SAM_PlayingPiece(elementsPool.GetElement());

				//set position
				PlayingPieces[i, j].Piece.transform.position = new Vector3(tileX, tileY, startPosition.z);
				//set piece	
				PlayingPieces[i, j].pieceScript.data = elementData[nIndex - 1];
				
				// The first piece created sets the scale used by every piece and cube.
				if (GotScale == false)
					SetGeneralScale(PlayingPieces[i, j]);

				PlayingPieces[i, j].pieceScript.Init();
				
				//set general scale
				PlayingPieces[i, j].Piece.transform.localScale = generalScale;

				//add this grid to SAM_GridPositions helper
				SAM_GridPositions.SetPosition( j, i, tileX, tileY );
				
				GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
				go.transform.position = new Vector3(tileX, tileY, startPosition.z);
				go.transform.localScale = generalScale;
				go.renderer.enabled = false;
				go.tag = "tile";
			}
		}
	}

	//reset the piecesToUse list
	private void GetPiecesToUse()
	{
		// Fills piecesToUse with every elementData index, from 0 to Length-1.
		piecesToUse.Clear();
		//add all sprites to use in indexes
		for (int i = 0; i < elementData.Length; i++)
		{
			piecesToUse.Add(i);
		}
	}
	
	/// <summary>
	/// SendMessage with DontRequireReceiver raises no error if nothing on maincontrolobj handles
	/// the message.
	/// </summary>
	public void ShowLostChess(int nChessID)
	{
		if (null != maincontrolobj)
		{
			maincontrolobj.SendMessage("ShowLostChess", nChessID, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void  ShowTwoSideColor()
    {
        if (null != maincontrolobj)
        {
            maincontrolobj.SendMessage("ShowTwoSideColor", SendMessageOptions.DontRequireReceiver);
        }
    }
}

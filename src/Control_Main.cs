/*
 * Drives a captured-pieces display for a two-sided board game. Each side has one king sprite and
 * arrays of sprites for six other piece kinds, and ShowLostChess reveals the next free sprite for
 * a lost piece at half transparency. GlobalSettings.PlayerColor decides which bank a lost piece
 * goes to and whether its sprite name is overwritten. Awake fetches the PlayMakerFSM on the same
 * object. Start zeroes all twelve slot counters before sending it "setupFinished".
 * ShowTwoSideColor enables one sprite from each pair of faction markers.
 */
using UnityEngine;

public class Control_Main : MonoBehaviour {
	
	/// <summary>
	/// Black-bank sprites set in the inspector. The arrays are indexed by the counters below, so
	/// the bishop, elephant, car, horse and canon arrays need at least two entries and the pawn
	/// array at least five.
	/// </summary>
	public UISprite sprite_BKing;
	public UISprite[] sprite_BBishop;
	public UISprite[] sprite_BElephant;
	public UISprite[] sprite_BCar;
	public UISprite[] sprite_BHorse;
	public UISprite[] sprite_BCanon;
	public UISprite[] sprite_BPawn;
	/// <summary>
	/// Faction markers. ShowTwoSideColor enables one of InbaRed/InbaBlack and one of
	/// SinbaRed/SinbaBlack, and never disables any.
	/// </summary>
	public UISprite sprite_InbaRed;
	public UISprite sprite_InbaBlack;
	
	/// <summary>
	/// Next slot in each black-bank array. Bishop through canon stop at 1 and pawn stops at 4, so
	/// once the cap is reached, further losses of that kind reuse the last slot.
	/// </summary>
	int Bbishopcount;
	int Belephantcount;
	int Bcarcount;
	int Bhorsecount;
	int Bcanoncount;
	int Bpawncount;

	/// <summary>
	/// Red-bank counterparts of the black sprites, with the same array length requirements.
	/// </summary>
	public UISprite sprite_RKing;
	public UISprite[] sprite_RBishop;
	public UISprite[] sprite_RElephant;
	public UISprite[] sprite_RCar;
	public UISprite[] sprite_RHorse;
	public UISprite[] sprite_RCanon;
	public UISprite[] sprite_RPawn;
	public UISprite sprite_SinbaRed;
	public UISprite sprite_SinbaBlack;
	
	/// <summary>
	/// Next slot in each red-bank array, capped the same way as the black counters.
	/// </summary>
	int Rbishopcount;
	int Relephantcount;
	int Rcarcount;
	int Rhorsecount;
	int Rcanoncount;
	int Rpawncount;
	
	/// <summary>
	/// May be null; Start then sends no event.
	/// </summary>
	PlayMakerFSM fsm;
	// Use this for initialization
	void Awake () {
		// Fetched in Awake, ahead of this object's Start, which uses it to signal setup.
		fsm = transform.GetComponent<PlayMakerFSM>();
		
	}
	
	void Start () {
	
		// Counters restart at zero, so the first loss of each kind lands in slot 0.
		Bbishopcount = 0;
		Belephantcount = 0;
		Bcarcount = 0;
		Bhorsecount = 0;
		Bcanoncount = 0;
		Bpawncount = 0;
		
		Rbishopcount = 0;
		Relephantcount = 0;
		Rcarcount = 0;
		Rhorsecount = 0;
		Rcanoncount = 0;
		Rpawncount = 0;
		
		// Sent after the reset, so anything the FSM does on this event sees zeroed counters.
		if(fsm != null)
			fsm.SendEvent("setupFinished");
	}
	
	/// <summary>
	/// Requires an AudioManager to have run Awake; otherwise Instance() returns null and this call
	/// throws.
	/// </summary>
	void PlayWinSound(){
		AudioManager.Instance().PlayWinSound();
	}
	
	/// <summary>
	/// Any color other than black, red included, takes the else branch. Sprites are only enabled
	/// here, so a second call after a color change leaves markers from both branches visible.
	/// </summary>
	public void ShowTwoSideColor(){
		if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_BLACK){
			sprite_SinbaRed.enabled = true;
			sprite_InbaBlack.enabled = true;
		}
		else{
			sprite_SinbaBlack.enabled = true;
			sprite_InbaRed.enabled = true;
		}
	}
	
	/// <summary>
	/// Marks one lost piece. If nChessID matches no CHESS_TYPE case, nothing changes. With player
	/// red, black losses fill the red-prefixed arrays and red losses fill the black-prefixed
	/// arrays, and each sprite name is overwritten with the lost piece's image. With any other
	/// player color, the bank matches the piece color and the existing sprite name is kept.
	/// Example: with player red, three black bishops lost fill slot 0, then slot 1, then slot 1
	/// again, because the counter stops at 1.
	/// </summary>
	public void ShowLostChess(int nChessID){
	    switch(nChessID){
			case (int)GlobalSettings.CHESS_TYPE.BLACK_KING:
				// With player red, the red-prefixed king sprite is renamed to show the black king
				// image.
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RKing.enabled = true;
					sprite_RKing.spriteName = "B_KING";
					// Alpha 0.5 dims the sprite to mark the piece as lost. Color is a struct, so
					// it is copied, changed and assigned back.
					Color color = sprite_RKing.color;	
					color.a = 0.5f;
					sprite_RKing.color = color;
				}
				else{
					sprite_BKing.enabled = true;
					Color color = sprite_BKing.color;	
					color.a = 0.5f;
					sprite_BKing.color = color;
				}
			break;
			case (int)GlobalSettings.CHESS_TYPE.BLACK_BISHOP:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					// The current slot is filled before the counter moves, so slot 0 receives the
					// first bishop.
					sprite_RBishop[Rbishopcount].enabled = true;
					sprite_RBishop[Rbishopcount].spriteName = "B_BISHOP";
					Color color = sprite_RBishop[Rbishopcount].color;	
					color.a = 0.5f;
					sprite_RBishop[Rbishopcount].color = color;
					// The cap of 1 keeps the index inside a two-entry array.
					if(Rbishopcount < 1){
						Rbishopcount ++;
					}
				}
				else{
					// When the player is not red, the black bishop goes to the black bank and
					// keeps its assigned sprite name.
					sprite_BBishop[Bbishopcount].enabled = true;
					Color color = sprite_BBishop[Bbishopcount].color;	
					color.a = 0.5f;
					sprite_BBishop[Bbishopcount].color = color;
					if(Bbishopcount < 1){
						Bbishopcount ++;
					}
				}
			break;
			// Elephants follow the bishop pattern with their own counters.
			case (int)GlobalSettings.CHESS_TYPE.BLACK_ELEPHANT:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RElephant[Relephantcount].enabled = true;
					sprite_RElephant[Relephantcount].spriteName = "B_ELEPHANT";
					Color color = sprite_RElephant[Relephantcount].color;	
					color.a = 0.5f;
					sprite_RElephant[Relephantcount].color = color;
					if(Relephantcount < 1){
						Relephantcount ++;
					}
				}
				else{
					sprite_BElephant[Belephantcount].enabled = true;
					Color color = sprite_BElephant[Belephantcount].color;	
					color.a = 0.5f;
					sprite_BElephant[Belephantcount].color = color;
					if(Belephantcount < 1){
						Belephantcount ++;
					}
				}
			break;
			// Cars follow the same two-slot pattern.
			case (int)GlobalSettings.CHESS_TYPE.BLACK_CAR:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RCar[Rcarcount].enabled = true;
					sprite_RCar[Rcarcount].spriteName = "B_CAR";
					Color color = sprite_RCar[Rcarcount].color;	
					color.a = 0.5f;
					sprite_RCar[Rcarcount].color = color;
					if(Rcarcount < 1){
						Rcarcount ++;
					}
				}
				else{
					sprite_BCar[Bcarcount].enabled = true;
					Color color = sprite_BCar[Bcarcount].color;	
					color.a = 0.5f;
					sprite_BCar[Bcarcount].color = color;
					if(Bcarcount < 1){
						Bcarcount ++;
					}
				}
			break;
			// Horses follow the same two-slot pattern.
			case (int)GlobalSettings.CHESS_TYPE.BLACK_HORSE:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RHorse[Rhorsecount].enabled = true;
					sprite_RHorse[Rhorsecount].spriteName = "B_HORSE";
					Color color = sprite_RHorse[Rhorsecount].color;	
					color.a = 0.5f;
					sprite_RHorse[Rhorsecount].color = color;
					if(Rhorsecount < 1){
						Rhorsecount ++;
					}
				}
				else{
					sprite_BHorse[Bhorsecount].enabled = true;
					Color color = sprite_BHorse[Bhorsecount].color;	
					color.a = 0.5f;
					sprite_BHorse[Bhorsecount].color = color;
					if(Bhorsecount < 1){
						Bhorsecount ++;
					}
				}
			break;
			// Canons follow the same two-slot pattern.
			case (int)GlobalSettings.CHESS_TYPE.BLACK_CANON:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RCanon[Rcanoncount].enabled = true;
					sprite_RCanon[Rcanoncount].spriteName = "B_CANON";
					Color color = sprite_RCanon[Rcanoncount].color;	
					color.a = 0.5f;
					sprite_RCanon[Rcanoncount].color = color;
					if(Rcanoncount < 1){
						Rcanoncount ++;
					}
				}
				else{
					sprite_BCanon[Bcanoncount].enabled = true;
					Color color = sprite_BCanon[Bcanoncount].color;	
					color.a = 0.5f;
					sprite_BCanon[Bcanoncount].color = color;
					if(Bcanoncount < 1){
						Bcanoncount ++;
					}
				}
			break;
			// Pawns use a cap of 4, so the pawn arrays need five entries.
			case (int)GlobalSettings.CHESS_TYPE.BLACK_PAWN:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_RPawn[Rpawncount].enabled = true;
					sprite_RPawn[Rpawncount].spriteName = "B_PAWN";
					Color color = sprite_RPawn[Rpawncount].color;	
					color.a = 0.5f;
					sprite_RPawn[Rpawncount].color = color;
					// Starting from 0, five losses fill slots 0 through 4. The counter then stays
					// at 4, and a sixth loss re-marks slot 4.
					if(Rpawncount < 4){
						Rpawncount ++;
					}
				}
				else{
					sprite_BPawn[Bpawncount].enabled = true;
					Color color = sprite_BPawn[Bpawncount].color;	
					color.a = 0.5f;
					sprite_BPawn[Bpawncount].color = color;
					if(Bpawncount < 4){
						Bpawncount ++;
					}
				}
			break;
			// Red losses mirror the black cases. With player red, they fill the black-prefixed
			// bank and rename the sprite to the red image.
			case (int)GlobalSettings.CHESS_TYPE.RED_KING:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BKing.enabled = true;
					sprite_BKing.spriteName = "R_KING";
					Color color = sprite_BKing.color;	
					color.a = 0.5f;
					sprite_BKing.color = color;
				}
				else{
					sprite_RKing.enabled = true;
					Color color = sprite_RKing.color;	
					color.a = 0.5f;
					sprite_RKing.color = color;
				}
			break;
			// Shares Bbishopcount and Rbishopcount with the black bishop case, so which counter
			// advances depends on player color.
			case (int)GlobalSettings.CHESS_TYPE.RED_BISHOP:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BBishop[Bbishopcount].enabled = true;
					sprite_BBishop[Bbishopcount].spriteName = "R_BISHOP";
					Color color = sprite_BBishop[Bbishopcount].color;	
					color.a = 0.5f;
					sprite_BBishop[Bbishopcount].color = color;
					if(Bbishopcount < 1){
						Bbishopcount ++;
					}
				}
				else{
					sprite_RBishop[Rbishopcount].enabled = true;
					Color color = sprite_RBishop[Rbishopcount].color;	
					color.a = 0.5f;
					sprite_RBishop[Rbishopcount].color = color;
					if(Rbishopcount < 1){
						Rbishopcount ++;
					}
				}
			break;
			// Shares the elephant counters with the black elephant case.
			case (int)GlobalSettings.CHESS_TYPE.RED_ELEPHANT:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BElephant[Belephantcount].enabled = true;
					sprite_BElephant[Belephantcount].spriteName = "R_ELEPHANT";
					Color color = sprite_BElephant[Belephantcount].color;	
					color.a = 0.5f;
					sprite_BElephant[Belephantcount].color = color;
					if(Belephantcount < 1){
						Belephantcount ++;
					}
				}
				else{
					sprite_RElephant[Relephantcount].enabled = true;
					Color color = sprite_RElephant[Relephantcount].color;	
					color.a = 0.5f;
					sprite_RElephant[Relephantcount].color = color;
					if(Relephantcount < 1){
						Relephantcount ++;
					}
				}
			break;
			// Shares the car counters with the black car case.
			case (int)GlobalSettings.CHESS_TYPE.RED_CAR:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BCar[Bcarcount].enabled = true;
					sprite_BCar[Bcarcount].spriteName = "R_CAR";
					Color color = sprite_BCar[Bcarcount].color;	
					color.a = 0.5f;
					sprite_BCar[Bcarcount].color = color;
					if(Bcarcount < 1){
						Bcarcount ++;
					}
				}
				else{
					sprite_RCar[Rcarcount].enabled = true;
					Color color = sprite_RCar[Rcarcount].color;	
					color.a = 0.5f;
					sprite_RCar[Rcarcount].color = color;
					if(Rcarcount < 1){
						Rcarcount ++;
					}
				}
			break;
			// Shares the horse counters with the black horse case.
			case (int)GlobalSettings.CHESS_TYPE.RED_HORSE:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BHorse[Bhorsecount].enabled = true;
					sprite_BHorse[Bhorsecount].spriteName = "R_HORSE";
					Color color = sprite_BHorse[Bhorsecount].color;	
					color.a = 0.5f;
					sprite_BHorse[Bhorsecount].color = color;
					if(Bhorsecount < 1){
						Bhorsecount ++;
					}
				}
				else{
					sprite_RHorse[Rhorsecount].enabled = true;
					Color color = sprite_RHorse[Rhorsecount].color;	
					color.a = 0.5f;
					sprite_RHorse[Rhorsecount].color = color;
					if(Rhorsecount < 1){
						Rhorsecount ++;
					}
				}
			break;
			// Shares the canon counters with the black canon case.
			case (int)GlobalSettings.CHESS_TYPE.RED_CANON:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BCanon[Bcanoncount].enabled = true;
					sprite_BCanon[Bcanoncount].spriteName = "R_CANON";
					Color color = sprite_BCanon[Bcanoncount].color;	
					color.a = 0.5f;
					sprite_BCanon[Bcanoncount].color = color;
					if(Bcanoncount < 1){
						Bcanoncount ++;
					}
				}
				else{
					sprite_RCanon[Rcanoncount].enabled = true;
					Color color = sprite_RCanon[Rcanoncount].color;	
					color.a = 0.5f;
					sprite_RCanon[Rcanoncount].color = color;
					if(Rcanoncount < 1){
						Rcanoncount ++;
					}
				}
			break;
			// Red pawns share the pawn counters, and the cap of 4, with black pawns.
			case (int)GlobalSettings.CHESS_TYPE.RED_PAWN:
				if(GlobalSettings.PlayerColor == (int)GlobalSettings.FACTION_TYPE.FACTION_RED){
					sprite_BPawn[Bpawncount].enabled = true;
					sprite_BPawn[Bpawncount].spriteName = "R_PAWN";
					Color color = sprite_BPawn[Bpawncount].color;	
					color.a = 0.5f;
					sprite_BPawn[Bpawncount].color = color;
					if(Bpawncount < 4){
						Bpawncount ++;
					}
				}
				else{
					sprite_RPawn[Rpawncount].enabled = true;
					Color color = sprite_RPawn[Rpawncount].color;	
					color.a = 0.5f;
					sprite_RPawn[Rpawncount].color = color;
					if(Rpawncount < 4){
						Rpawncount ++;
					}
				}
			break;
			
		}
	}
}

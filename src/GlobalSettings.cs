/// <summary>
/// Values shared by the scenes: the player's colour, the piece ids and the hidden layout that flips
/// reveal.
/// </summary>
public static class GlobalSettings
{
	public enum FACTION_TYPE
	{
		FACTION_BLACK = 1,
		FACTION_RED = 2,
	}
	
	// Each colour strongest first; 0 and 15 are SwipeAndMatch's NO_CHESS and HIDDEN_CHESS.
	public enum CHESS_TYPE
	{
		BLACK_KING = 1,
		BLACK_BISHOP,
		BLACK_ELEPHANT,
		BLACK_CAR,
		BLACK_HORSE,
		BLACK_CANON,
		BLACK_PAWN,
		RED_KING,
		RED_BISHOP,
		RED_ELEPHANT,
		RED_CAR,
		RED_HORSE,
		RED_CANON,
		RED_PAWN,
	}
	
	// 0 until the first flip decides it.
	public static int PlayerColor = 0;
	
	/// <summary>
	/// Indexed [row, column]: the piece under each face-down cell, shuffled at the start of a game.
	/// </summary>
	public static int[,] InitChessBoard = new int[4, 8]
	{
		{ 1, 2, 2, 3, 3, 4, 4, 5 },
		{ 5, 6, 6, 7, 7, 7, 7, 7 },
		{ 8, 9, 9, 10, 10, 11, 11, 12 },
		{ 12, 13, 13, 14, 14, 14, 14, 14 },
	};
	
	public static bool IsRed(int nChessID)
	{
		return nChessID >= (int)CHESS_TYPE.RED_KING && nChessID <= (int)CHESS_TYPE.RED_PAWN;
	}
	
	public static bool IsBlack(int nChessID)
	{
		return nChessID >= (int)CHESS_TYPE.BLACK_KING && nChessID <= (int)CHESS_TYPE.BLACK_PAWN;
	}
}

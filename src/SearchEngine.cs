using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The computer's side: counts the lost pieces, tells when a game is over, and plays one turn found
/// by an alpha-beta search over the face-up pieces, face-down cells staying unknown.
/// </summary>
public static class SearchEngine
{
	const int NO_CHESS = 0;
	const int HIDDEN_CHESS = 15;
	//pieces of one colour
	const int CHESS_PER_SIDE = 16;
	const int INFINITY = 1000000;
	
	static int m_nSearchDepth = 3;
	static int m_nBLostChess = 0;
	static int m_nRLostChess = 0;
	
	public static void Init()
	{
		m_nBLostChess = 0;
		m_nRLostChess = 0;
	}
	
	public static void SetSearchDepth(int nDepth)
	{
		m_nSearchDepth = nDepth;
	}
	
	public static void AddBLostChess(int nChessID)
	{
		m_nBLostChess++;
		SwipeAndMatch.instance.ShowLostChess(nChessID);
	}
	
	public static void AddRLostChess(int nChessID)
	{
		m_nRLostChess++;
		SwipeAndMatch.instance.ShowLostChess(nChessID);
	}
	
	/// <summary>
	/// 1 once black has lost every piece (red wins), 2 once red has (black wins), else 0.
	/// </summary>
	public static int IsGameOver()
	{
		if (m_nBLostChess >= CHESS_PER_SIDE)
			return 1;
		if (m_nRLostChess >= CHESS_PER_SIDE)
			return 2;
		return 0;
	}
	
	/// <summary>
	/// Plays the computer's colour, the one the player does not have: the best move found, or a flip
	/// of a random face-down cell when no move scores better than the board as it stands.
	/// </summary>
	public static void SearchAGoodMove(int[,] board)
	{
		int nSide = (int)GlobalSettings.FACTION_TYPE.FACTION_RED;
		if (GlobalSettings.PlayerColor == nSide)
			nSide = (int)GlobalSettings.FACTION_TYPE.FACTION_BLACK;
		
		int[] bestMove = null;
		int nBestScore = -INFINITY;
		foreach (int[] move in MoveGenerator.CreatePossibleMove(board, nSide))
		{
			int nTarget = MakeMove(board, move);
			int nScore = -AlphaBeta(board, m_nSearchDepth - 1, -INFINITY, -nBestScore, 3 - nSide);
			UnMakeMove(board, move, nTarget);
			if (nScore > nBestScore)
			{
				nBestScore = nScore;
				bestMove = move;
			}
		}
		
		List<int> hiddenCells = new List<int>();
		for (int y = 0; y < 4; y++)
		{
			for (int x = 0; x < 8; x++)
			{
				if (board[y, x] == HIDDEN_CHESS)
					hiddenCells.Add(y * 8 + x);
			}
		}
		
		if ((bestMove == null || nBestScore <= Eveluation.Eveluate(board, nSide)) && hiddenCells.Count > 0)
		{
			int nCell = hiddenCells[Random.Range(0, hiddenCells.Count)];
			int x = nCell % 8;
			int y = nCell / 8;
			board[y, x] = GlobalSettings.InitChessBoard[y, x];
			SwipeAndMatch.PlayingPieces[y, x].pieceScript.Select();
		}
		else if (bestMove != null)
		{
			PlayMove(board, bestMove);
		}
	}
	
	static int AlphaBeta(int[,] board, int nDepth, int alpha, int beta, int nSide)
	{
		if (nDepth <= 0)
			return Eveluation.Eveluate(board, nSide);
		List<int[]> moves = MoveGenerator.CreatePossibleMove(board, nSide);
		if (moves.Count == 0)
			return Eveluation.Eveluate(board, nSide);
		
		foreach (int[] move in moves)
		{
			int nTarget = MakeMove(board, move);
			int nScore = -AlphaBeta(board, nDepth - 1, -beta, -alpha, 3 - nSide);
			UnMakeMove(board, move, nTarget);
			if (nScore > alpha)
				alpha = nScore;
			if (alpha >= beta)
				break;
		}
		return alpha;
	}
	
	static int MakeMove(int[,] board, int[] move)
	{
		int nTarget = board[move[3], move[2]];
		board[move[3], move[2]] = board[move[1], move[0]];
		board[move[1], move[0]] = NO_CHESS;
		return nTarget;
	}
	
	static void UnMakeMove(int[,] board, int[] move, int nTarget)
	{
		board[move[1], move[0]] = board[move[3], move[2]];
		board[move[3], move[2]] = nTarget;
	}
	
	//apply a move on the board and on screen, as SwipeAndMatch.CheckNow does for the player
	static void PlayMove(int[,] board, int[] move)
	{
		int nTarget = board[move[3], move[2]];
		if (GlobalSettings.IsRed(nTarget))
			AddRLostChess(nTarget);
		else if (GlobalSettings.IsBlack(nTarget))
			AddBLostChess(nTarget);
		
		int nChessID = board[move[1], move[0]];
		MakeMove(board, move);
		ReleasePiece(move[0], move[1]);
		ReleasePiece(move[2], move[3]);
		SwipeAndMatch.instance.NewPiece(move[2], move[3], nChessID);
	}
	
	static void ReleasePiece(int x, int y)
	{
		if (SwipeAndMatch.PlayingPieces[y, x] != null)
		{
			SwipeAndMatch.instance.ReleasePiece(SwipeAndMatch.PlayingPieces[y, x].Piece);
			SwipeAndMatch.PlayingPieces[y, x] = null;
		}
	}
}

using System;
using System.Collections.Generic;

/// <summary>
/// The rules of dark chess on a board indexed [row, column]: x is a column and y a row.
/// </summary>
public static class MoveGenerator
{
	const int NO_CHESS = 0;
	const int HIDDEN_CHESS = 15;
	//ranks, strongest first
	const int RANK_KING = 1;
	const int RANK_CANON = 6;
	const int RANK_PAWN = 7;
	
	//rank of each piece id
	static int[] m_Rank = new int[16];
	
	public static void Init()
	{
		for (int i = (int)GlobalSettings.CHESS_TYPE.BLACK_KING; i <= (int)GlobalSettings.CHESS_TYPE.RED_PAWN; i++)
		{
			m_Rank[i] = (i - 1) % 7 + 1;
		}
	}
	
	static bool IsEnemy(int nChessID, int nTarget)
	{
		return (GlobalSettings.IsRed(nChessID) && GlobalSettings.IsBlack(nTarget))
			|| (GlobalSettings.IsBlack(nChessID) && GlobalSettings.IsRed(nTarget));
	}
	
	public static bool IsValidMove(int[,] board, int fromX, int fromY, int toX, int toY)
	{
		int nChessID = board[fromY, fromX];
		int nTarget = board[toY, toX];
		
		// The mover is face up; it lands on an empty cell or a face-up enemy, never in place.
		if (nChessID == NO_CHESS || nChessID == HIDDEN_CHESS)
			return false;
		if (nTarget != NO_CHESS && !IsEnemy(nChessID, nTarget))
			return false;
		
		GridPoint ptFrom = new GridPoint();
		ptFrom.x = fromX;
		ptFrom.y = fromY;
		GridPoint ptTo = new GridPoint();
		ptTo.x = toX;
		ptTo.y = toY;
		int nDistance = Math.Abs(ptTo - ptFrom);
		
		// The canon captures along its row or column over exactly one piece, of any rank.
		if (m_Rank[nChessID] == RANK_CANON && nTarget != NO_CHESS)
			return nDistance != 100 && CountBetween(board, fromX, fromY, toX, toY) == 1;
		if (nDistance != 1)
			return false;
		if (nTarget == NO_CHESS)
			return true;
		
		// The king never takes a pawn and a pawn does take the king; else same rank or lower.
		if (m_Rank[nChessID] == RANK_KING && m_Rank[nTarget] == RANK_PAWN)
			return false;
		if (m_Rank[nChessID] == RANK_PAWN && m_Rank[nTarget] == RANK_KING)
			return true;
		return m_Rank[nTarget] >= m_Rank[nChessID];
	}
	
	static int CountBetween(int[,] board, int fromX, int fromY, int toX, int toY)
	{
		int dx = Math.Sign(toX - fromX);
		int dy = Math.Sign(toY - fromY);
		int nCount = 0;
		for (int x = fromX + dx, y = fromY + dy; x != toX || y != toY; x += dx, y += dy)
		{
			if (board[y, x] != NO_CHESS)
				nCount++;
		}
		return nCount;
	}
	
	/// <summary>
	/// Every legal move of one side's face-up pieces, each {fromX, fromY, toX, toY}.
	/// </summary>
	public static List<int[]> CreatePossibleMove(int[,] board, int nSide)
	{
		List<int[]> moves = new List<int[]>();
		for (int y = 0; y < 4; y++)
		{
			for (int x = 0; x < 8; x++)
			{
				bool bRed = GlobalSettings.IsRed(board[y, x]);
				if (!bRed && !GlobalSettings.IsBlack(board[y, x]))
					continue;
				if (bRed != (nSide == (int)GlobalSettings.FACTION_TYPE.FACTION_RED))
					continue;
				
				// Every move keeps to the piece's row or column.
				for (int i = 0; i < 8; i++)
				{
					if (IsValidMove(board, x, y, i, y))
						moves.Add(new int[] { x, y, i, y });
					if (i < 4 && IsValidMove(board, x, y, x, i))
						moves.Add(new int[] { x, y, x, i });
				}
			}
		}
		return moves;
	}
}

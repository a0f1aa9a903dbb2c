/// <summary>
/// Scores a board for one side from the face-up pieces: its own pieces' values less the other
/// side's. Face-down cells count for nobody.
/// </summary>
public static class Eveluation
{
	//value of each piece id
	static int[] m_BaseValue = new int[16];
	
	public static void Init()
	{
		//by rank, king first
		int[] nRankValue = { 0, 1000, 500, 250, 120, 60, 40, 20 };
		for (int i = (int)GlobalSettings.CHESS_TYPE.BLACK_KING; i <= (int)GlobalSettings.CHESS_TYPE.RED_PAWN; i++)
		{
			m_BaseValue[i] = nRankValue[(i - 1) % 7 + 1];
		}
	}
	
	public static int Eveluate(int[,] board, int nSide)
	{
		bool bRedSide = nSide == (int)GlobalSettings.FACTION_TYPE.FACTION_RED;
		int nScore = 0;
		for (int y = 0; y < 4; y++)
		{
			for (int x = 0; x < 8; x++)
			{
				int nChessID = board[y, x];
				if (GlobalSettings.IsRed(nChessID))
					nScore += bRedSide ? m_BaseValue[nChessID] : -m_BaseValue[nChessID];
				else if (GlobalSettings.IsBlack(nChessID))
					nScore += bRedSide ? -m_BaseValue[nChessID] : m_BaseValue[nChessID];
			}
		}
		return nScore;
	}
}

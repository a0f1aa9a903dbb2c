/// <summary>
/// A piece and its cell: x a column, y a row.
/// </summary>
public class MOVECHESS
{
	public int nChessID;
	public int x;
	public int y;
}

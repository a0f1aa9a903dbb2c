using UnityEngine;

/// <summary>
/// A piece on the board: its pooled object and that object's script.
/// </summary>
public class SAM_PlayingPiece
{
	public GameObject Piece;
	public SAM_Piece pieceScript;
	
	public SAM_PlayingPiece(GameObject piece)
	{
		Piece = piece;
		pieceScript = piece.GetComponent<SAM_Piece>();
	}
}

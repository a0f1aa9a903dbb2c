/*
 * Checks MoveGenerator.IsValidMove on small hand-built 4-by-8 boards, where a fresh array means
 * every cell is NO_CHESS. Valid runs MoveGenerator.Init before each query and passes coordinates
 * as column then row, so Valid(board, 1, 1, 2, 1) asks about moving from board[1, 1] to board[1,
 * 2].
 */
using Xunit;

// The rules that moves rest on, on a board indexed [row, column].
public class RuleTests
{
	const int NO_CHESS = 0, B_KING = 1, B_CAR = 4, B_HORSE = 5, B_CANON = 6, B_PAWN = 7;
	const int R_KING = 8, R_BISHOP = 9, R_CAR = 11, R_PAWN = 14, HIDDEN = 15;

	static bool Valid(int[,] board, int fromX, int fromY, int toX, int toY)
	{
		MoveGenerator.Init();
		return MoveGenerator.IsValidMove(board, fromX, fromY, toX, toY);
	}

	[Fact]
	public void Step_TakesTheSameRankOrLowerExceptKingAndPawn()
	{
		int[,] board = new int[4, 8];
		board[1, 1] = B_CAR;
		board[1, 2] = R_CAR;
		board[0, 1] = R_BISHOP;
		board[2, 1] = R_PAWN;
		// The car takes the car of equal rank. The bishop at (1, 0) outranks it and the pawn at
		// (1, 2) does not, (0, 1) is an empty neighbour, and diagonal or two-cell moves fail.
		Assert.True(Valid(board, 1, 1, 2, 1));
		Assert.False(Valid(board, 1, 1, 1, 0));
		Assert.True(Valid(board, 1, 1, 1, 2));
		Assert.True(Valid(board, 1, 1, 0, 1));
		Assert.False(Valid(board, 1, 1, 0, 0));
		Assert.False(Valid(board, 1, 1, 3, 1));

		board[1, 1] = B_KING;
		// The king takes the bishop yet not the pawn; below, the horse cannot take the king while
		// the pawn can.
		Assert.True(Valid(board, 1, 1, 1, 0));
		Assert.False(Valid(board, 1, 1, 1, 2));
		board[1, 1] = B_HORSE;
		board[2, 1] = R_KING;
		Assert.False(Valid(board, 1, 1, 1, 2));
		board[1, 1] = B_PAWN;
		Assert.True(Valid(board, 1, 1, 1, 2));
	}

	[Fact]
	public void Canon_CapturesAnyRankOverExactlyOnePieceAndStepsOnlyToEmptyCells()
	{
		int[,] board = new int[4, 8];
		board[0, 0] = B_CANON;
		board[0, 1] = R_PAWN;
		board[0, 3] = R_KING;
		board[0, 5] = R_CAR;
		board[1, 0] = HIDDEN;
		board[3, 0] = R_BISHOP;
		Assert.False(Valid(board, 0, 0, 1, 0));
		// The pawn at (1, 0) is the one piece between the canon and the king, while the car at (5,
		// 0) has two pieces between.
		Assert.True(Valid(board, 0, 0, 3, 0));
		Assert.False(Valid(board, 0, 0, 5, 0));
		// The face-down piece at (0, 1) serves as the one piece jumped to capture the bishop at
		// (0, 3).
		Assert.True(Valid(board, 0, 0, 0, 3));
		// Jumping over a piece onto an empty cell fails.
		Assert.False(Valid(board, 0, 0, 2, 0));
		board[0, 1] = NO_CHESS;
		Assert.True(Valid(board, 0, 0, 1, 0));
		Assert.False(Valid(board, 0, 0, 3, 0));
	}

	[Fact]
	public void NothingLandsFaceDownOnItsOwnSideOrInPlaceAndFaceDownNeverMoves()
	{
		int[,] board = new int[4, 8];
		board[0, 0] = R_CAR;
		board[0, 1] = HIDDEN;
		board[1, 0] = R_PAWN;
		board[2, 2] = HIDDEN;
		Assert.False(Valid(board, 0, 0, 1, 0));
		Assert.False(Valid(board, 0, 0, 0, 1));
		Assert.False(Valid(board, 0, 0, 0, 0));
		Assert.False(Valid(board, 2, 2, 2, 3));
		// An empty origin cell is rejected too.
		Assert.False(Valid(board, 3, 3, 3, 2));
	}
}

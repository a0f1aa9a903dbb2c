/*
 * Drives the whole program through its text front end. Play boots it fresh with console output
 * captured in s_Output, and Run feeds more commands and returns only what they printed, so a test
 * can Play once and then check each later step alone. Row reads a printed board back from that
 * output, while Board and Arrange read and write the live game to set up or inspect positions. The
 * tests then check scenes, sounds, moves, computer replies, game end and effects.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job as a user runs it: the example's scenes, its typed commands and its frames.
public class JobTests
{
	/// <summary>
	/// Piece ids as the game stores them in a cell; HIDDEN marks a face-down piece and NO_CHESS an
	/// empty cell.
	/// </summary>
	public const int NO_CHESS = 0, B_CAR = 4, B_HORSE = 5, B_PAWN = 7, R_CAR = 11, R_HORSE = 12, R_PAWN = 14, HIDDEN = 15;
	/// <summary>
	/// Values of GlobalSettings.PlayerColor once a colour is set; 0 means no colour yet, as Play
	/// and a retry leave it.
	/// </summary>
	const int BLACK = 1, RED = 2;
	/// <summary>
	/// Collects console output; Play replaces it, so Run sees only text printed since the latest
	/// Play.
	/// </summary>
	static StringWriter s_Output = new StringWriter();

	// Boots the example and runs the commands; returns all that was printed.
	static string Play(params string[] commands)
	{
		s_Output = new StringWriter();
		Console.SetOut(s_Output);
		// The colour is cleared before boot so the first flip of the game decides it again.
		GlobalSettings.PlayerColor = 0;
		Program.Boot();
		Run(commands);
		return s_Output.ToString();
	}

	// Runs the commands; returns what they printed.
	static string Run(params string[] commands)
	{
		// Remembering the length lets the method return only this call's text: 40 characters
		// before and 55 after gives the last 15.
		int start = s_Output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Run(command);
		return s_Output.ToString().Substring(start);
	}

	static int Count(string output, string text)
	{
		// Escape makes the text literal, so "sound: sound_drop" is counted as that exact text and
		// not read as a pattern.
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}

	// The cells of one row of the last board printed.
	static string[] Row(string output, int row)
	{
		string[] lines = output.Split('\n');
		// The four rows are printed just above the last "lost:" line, so row 0 is four lines up
		// and row 3 one line up; output with no "lost:" line gives a negative index and throws.
		int lost = Array.FindLastIndex(lines, line => line.StartsWith("lost:"));
		return lines[lost - 4 + row].Split(' ', StringSplitOptions.RemoveEmptyEntries);
	}

	static int[,] Board { get { return SwipeAndMatch.instance.m_ChessBoard; } }

	// In a new game: the player's colour set and every cell empty but those given.
	static void Arrange(int player, params (string cell, int id)[] pieces)
	{
		// Play sets PlayerColor back to 0, so the colour has to be set after it.
		Play("click start");
		GlobalSettings.PlayerColor = player;
		// Clearing sets every cell to 0, which is NO_CHESS.
		Array.Clear(Board);
		// The letter gives the column and the digit the row, so "d2" becomes Board[1, 3].
		foreach ((string cell, int id) in pieces)
			Board[cell[1] - '1', cell[0] - 'a'] = id;
	}

	[Fact]
	public void Boot_KeepsTheAudioManagerAndLoadsTheStartScreen()
	{
		Assert.StartsWith("scene: 0\nscene: 1\n", Play());
		Assert.Same(GameObject.Find("AudioManager").GetComponent<AudioManager>(), AudioManager.Instance());
	}

	[Fact]
	public void StartScreen_PlaysMusicAndTheStartButtonLoadsTheGame()
	{
		string output = Play("click start");
		Assert.Contains("scene: 1\nsound: sound_start\nfsm: gotoNextDialog\nscene: 2\n", output);
	}

	[Fact]
	public void QuitButton_EndsTheProgramOnBothScreens()
	{
		Play("click quit");
		Assert.True(Engine.quit);
		Play("click start", "click quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void NewGame_LaysOutThirtyTwoFaceDownPiecesOfEachColour()
	{
		string output = Play("click start");
		Assert.Contains("fsm: setupFinished\n", output);
		// Four printed rows of eight cells give the 32 face-down cells.
		Assert.Equal(Enumerable.Repeat("HIDDEN", 32), Enumerable.Range(0, 4).SelectMany(row => Row(output, row)));
		Assert.All(Board.Cast<int>(), id => Assert.Equal(HIDDEN, id));
		// The deal holds 16 red and 16 black ids.
		Assert.Equal(16, GlobalSettings.InitChessBoard.Cast<int>().Count(GlobalSettings.IsRed));
		Assert.Equal(16, GlobalSettings.InitChessBoard.Cast<int>().Count(GlobalSettings.IsBlack));
	}

	[Fact]
	public void Flip_RevealsThePieceGivesItsColourAndTheComputerFlipsToo()
	{
		Play("click start");
		// c2 is row 1, column 2, so the dealt id there is what the tap must reveal.
		int id = GlobalSettings.InitChessBoard[1, 2];
		string output = Run("tap c2");
		Assert.Equal(id, Board[1, 2]);
		// The first flip gives the player the colour of the piece it revealed.
		Assert.Equal(GlobalSettings.IsRed(id) ? RED : BLACK, GlobalSettings.PlayerColor);
		Assert.Matches("labels: \\w+ \\w+\n", output);
		// One drop sound comes from the player's flip and one from the computer's.
		Assert.Equal(2, Count(output, "sound: sound_drop"));
		// The computer has no face-up piece to move, so it flips one.
		Assert.Equal(30, Board.Cast<int>().Count(cell => cell == HIDDEN));
	}

	[Fact]
	public void MoveAndCapture_FollowTheRulesAndAnythingElsePutsThePieceBack()
	{
		// a2 stays face-down, so any computer turn would show as a flip of it.
		Arrange(RED, ("a1", R_CAR), ("b1", B_HORSE), ("a2", HIDDEN));
		// Landing on a face-down piece, moving two cells and dropping off the board are all
		// refused.
		string rejected = Run("drag a1 a2", "drag a1 c1", "drag a1 off");
		// Back in place, and no computer turn: it would have flipped a2.
		Assert.Equal(R_CAR, Board[0, 0]);
		Assert.Equal(HIDDEN, Board[1, 0]);
		Assert.Equal(2, Count(rejected, "sound: sound_drop"));

		string output = Run("drag a1 b1");
		Assert.Equal(NO_CHESS, Board[0, 0]);
		Assert.Equal(R_CAR, Board[0, 1]);
		Assert.Equal(new[] { ".", "R_CAR" }, Row(output, 0).Take(2));
		// The player is red: the black horse shows in the red side's slot under its own name.
		Assert.Contains("lost: B_HORSE\n", output);
		// Black has no face-up piece after the capture, so its reply flips a2 and shows the dealt
		// id.
		Assert.Equal(GlobalSettings.InitChessBoard[1, 0], Board[1, 0]);
	}

	[Fact]
	public void ComputerReply_TakesAFreeCaptureOnBoardAndOnScreen()
	{
		// The black car on d1 is next to the red horse on d2, and h4 stays face-down so the
		// computer could flip instead; the test expects the capture.
		Arrange(RED, ("a1", R_PAWN), ("d1", B_CAR), ("d2", R_HORSE), ("h4", HIDDEN));
		string output = Run("drag a1 a2");
		Assert.Equal(R_PAWN, Board[1, 0]);
		Assert.Equal(B_CAR, Board[1, 3]);
		Assert.Equal(NO_CHESS, Board[0, 3]);
		Assert.Equal("R_PAWN", Row(output, 1)[0]);
		Assert.Equal(new[] { "B_CAR", "." }, new[] { Row(output, 1)[3], Row(output, 0)[3] });
		Assert.Contains("lost: R_HORSE\n", output);
	}

	[Fact]
	public void GameOver_SeenFromThePlayersColourThenTheBoardIsStill()
	{
		// Red has 16 pieces, and with 15 already counted as lost, taking b1 costs red its last
		// one.
		Arrange(BLACK, ("a1", B_CAR), ("b1", R_PAWN));
		for (int i = 0; i < 15; i++)
			SearchEngine.AddRLostChess(R_PAWN);
		string output = Run("drag a1 b1");
		Assert.Contains("fsm: gotoWin\nsound: sound_win\n", output);
		Assert.DoesNotContain("sound", Run("drag b1 c1", "tap c1"));
		// The car stays on b1, where the winning capture left it.
		Assert.Equal(B_CAR, Board[0, 1]);

		// The red car on b2 sits next to a2, so the pawn's move lets it take black's sixteenth
		// piece.
		Arrange(BLACK, ("a1", B_PAWN), ("b2", R_CAR));
		for (int i = 0; i < 15; i++)
			SearchEngine.AddBLostChess(B_PAWN);
		Assert.Contains("fsm: gotoFailed\n", Run("drag a1 a2"));
		Assert.Equal(1, SearchEngine.IsGameOver());
	}

	[Fact]
	public void Retry_ResetsTheColourAndDealsAFreshBoard()
	{
		Play("click start", "tap a1");
		// A copy of the old deal to compare against the new one.
		int[,] before = (int[,])GlobalSettings.InitChessBoard.Clone();
		string output = Run("click retry");
		Assert.Equal(0, GlobalSettings.PlayerColor);
		Assert.Contains("scene: 2\n", output);
		// An empty lost list and empty labels end the redraw of the new game.
		Assert.EndsWith("lost:\nlabels:\n", output);
		Assert.All(Board.Cast<int>(), id => Assert.Equal(HIDDEN, id));
		Assert.NotEqual(before.Cast<int>(), GlobalSettings.InitChessBoard.Cast<int>());
	}

	[Fact]
	public void Effects_SpawnTheTypesPrefabOnTheUiLayerAndNothingForOtherNumbers()
	{
		Play();
		// 3 is expected to spawn neither of the prefabs checked at the end.
		EffectManager.Instance().SpawnEffect(3, Vector3.zero);
		EffectManager.Instance().SpawnEffect((int)EffectManager.EffectType.explosion2, new Vector3(1f, 2f, 3f));
		GameObject effect = GameObject.Find("explosion2(Clone)");
		Assert.Equal(8, effect.layer);
		Assert.Equal(2f, effect.transform.position.y);
		Assert.Null(GameObject.Find("explosion1(Clone)"));
		Assert.Null(GameObject.Find("end1(Clone)"));
	}

	[Fact]
	public void GridHelpers_CompareByValueMeasureLinesAndMapPointsToCells()
	{
		GridPoint a = new GridPoint { x = 2, y = 1 };
		Assert.True(a.Equals(new GridPoint { x = 2, y = 1 }));
		Assert.False(a.Equals(new GridPoint { x = 1, y = 2 }));
		// Points on the same x give the distance between them: (2,4) minus (2,1) is 3.
		Assert.Equal(3, new GridPoint { x = 2, y = 4 } - a);
		// Points that share neither x nor y give 100.
		Assert.Equal(100, new GridPoint { x = 3, y = 2 } - a);

		Play("click start");
		GridPoint cell = SAM_GridPositions.GetGridPosition(SAM_GridPositions.GetVector(5, 2));
		Assert.Equal((5, 2), (cell.x, cell.y));
		// A point far outside the board maps to (-1, -1).
		cell = SAM_GridPositions.GetGridPosition(new Vector2(-1000f, -1000f));
		Assert.Equal((-1, -1), (cell.x, cell.y));
	}
}

// The start: does Unity's part for the game's scripts and no more. It makes the prefabs, builds
// scenes 0, 1 and 2 in code with the inspector values the scripts expect, loads scene 0 and runs
// frames, reading the player's commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game's scripts: it builds the scenes in code, feeds in mouse input
/// from text commands and prints the board after each one.
/// </summary>
public static class Program
{
	static GameObject s_PiecePrefab;
	/// <summary>
	/// One prefab per EffectType name, in the enum's declaration order; BuildBoot's casts pick the
	/// right one only while the values run 0, 1, 2 in that order.
	/// </summary>
	static GameObject[] s_Effects;
	//sprites of the lost-pieces panel and the side labels, in the order they are built
	static List<UISprite> s_LostSprites = new List<UISprite>();
	static List<UISprite> s_Labels = new List<UISprite>();

	public static void Main()
	{
		Boot();
		string line;
		// Stops at the end of input or once a script has called Application.Quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Boot()
	{
		// Scene builders by index: BuildBoot is scene 0, BuildStart 1 and BuildGame 2. Engine.Boot
		// first destroys whatever a former boot left, so Boot can run again.
		Engine.Boot(BuildBoot, BuildStart, BuildGame);
		s_PiecePrefab = Engine.Prefab("piece");
		s_PiecePrefab.tag = "piece";
		// The Renderer goes on before SAM_Piece, whose methods fetch it with GetComponent; every
		// pooled copy gets both.
		s_PiecePrefab.AddComponent<Renderer>();
		// SAM_Piece.Init puts this material on a piece, so face-down pieces print as HIDDEN.
		s_PiecePrefab.AddComponent<SAM_Piece>().hiddenMaterial = new Material { name = "HIDDEN" };
		s_Effects = Enum.GetNames(typeof(EffectManager.EffectType)).Select(Engine.Prefab).ToArray();
		// LoadLevel only queues scene 0. The first frame of RunSeconds builds it, and the rest let
		// its scripts start: about 100 frames at the fixed 0.02 s deltaTime.
		Application.LoadLevel(0);
		RunSeconds(2f);
	}

	/// <summary>
	/// Inspector fields can be set after AddComponent because the engine wakes a scene's scripts
	/// only after its builder returns.
	/// </summary>
	static void BuildBoot()
	{
		new GameObject("AudioManager").AddComponent<AudioManager>();
		EffectManager effects = new GameObject("EffectManager").AddComponent<EffectManager>();
		effects.oExplosionEffect1 = s_Effects[(int)EffectManager.EffectType.explosion1];
		effects.oExplosionEffect2 = s_Effects[(int)EffectManager.EffectType.explosion2];
		effects.oEndEffect1 = s_Effects[(int)EffectManager.EffectType.end1];
	}

	static void BuildStart()
	{
		GameObject start = new GameObject("startcontrol");
		start.AddComponent<Control_Start>();
		start.AddComponent<PlayMakerFSM>().eventMethods["gotoNextDialog"] = "method_gotoMain";
		new GameObject("start").AddComponent<Control_BtnStart>().startcontrolobj = start;
		new GameObject("quit").AddComponent<Control_BtnQuit>();
	}

	static void BuildGame()
	{
		GameObject camera = new GameObject("Main Camera");
		// Camera.main finds the camera by this tag, and Mouse depends on it.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();

		GameObject main = new GameObject("Control_Main");
		// gotoWin becomes a PlayWinSound message to Control_Main.
		main.AddComponent<PlayMakerFSM>().eventMethods["gotoWin"] = "PlayWinSound";
		Control_Main control = main.AddComponent<Control_Main>();
		// Each load of this scene destroys the former sprites, so both lists start over.
		s_LostSprites.Clear();
		s_Labels.Clear();
		//one king, five pawns and two of each other type a side, as the inspector fills the fields
		foreach (string side in new[] { "B", "R" })
		{
			foreach (string type in new[] { "King", "Bishop", "Elephant", "Car", "Horse", "Canon", "Pawn" })
			{
				// Each side and type names a field, as sprite_R plus Pawn. A UISprite field gets
				// one sprite; any other field is taken as an array and gets five sprites for Pawn
				// and two for every other type, all named like R_PAWN.
				FieldInfo field = typeof(Control_Main).GetField("sprite_" + side + type);
				string spriteName = side + "_" + type.ToUpper();
				if (field.FieldType == typeof(UISprite))
					field.SetValue(control, Sprite(spriteName, s_LostSprites));
				else
					field.SetValue(control, Enumerable.Range(0, type == "Pawn" ? 5 : 2)
						.Select(i => Sprite(spriteName, s_LostSprites)).ToArray());
			}
		}
		// These are printed by their object's name.
		foreach (string label in new[] { "InbaRed", "InbaBlack", "SinbaRed", "SinbaBlack" })
			typeof(Control_Main).GetField("sprite_" + label).SetValue(control, Sprite(label, s_Labels));

		SwipeAndMatch board = new GameObject("SwipeAndMatch").AddComponent<SwipeAndMatch>();
		board.maincontrolobj = main;
		board.elementPrefab = s_PiecePrefab;
		board.elementParent = new GameObject("pool");
		// One face per CHESS_TYPE name, in declaration order; BLACK_CANON becomes B_CANON, the
		// same name as its lost-piece sprite.
		board.elementData = Enum.GetNames(typeof(GlobalSettings.CHESS_TYPE))
			.Select(n => new ElementData { material = new Material { name = n.Replace("BLACK_", "B_").Replace("RED_", "R_") } })
			.ToArray();
		board.sprite_select1 = new GameObject("select1").AddComponent<UISprite>();
		board.sprite_select2 = new GameObject("select2").AddComponent<UISprite>();

		new GameObject("retry").AddComponent<Control_BtnRetry>();
		new GameObject("quit").AddComponent<Control_BtnQuit>();
	}

	static UISprite Sprite(string name, List<UISprite> list)
	{
		UISprite sprite = new GameObject(name).AddComponent<UISprite>();
		sprite.spriteName = name;
		// Off until a script enables it; PrintBoard lists only enabled sprites.
		sprite.enabled = false;
		list.Add(sprite);
		return sprite;
	}

	// click NAME | tap CELL | drag CELL CELL | drag CELL off; a cell is a column a-h and a row 1-4.
	public static void Run(string command)
	{
		// Runs of spaces give no empty words.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject button = words.Length == 2 && words[0] == "click" ? GameObject.Find(words[1]) : null;
		if (button != null)
		{
			// A name without an OnClick method does nothing, but the frames still run and the
			// board still prints.
			button.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else if (SwipeAndMatch.instance != null && words.Length == 2 && words[0] == "tap" && IsCell(words[1]))
		{
			// Press and release in two frames: GetMouseButtonDown is true in the first and
			// GetMouseButtonUp in the second.
			Mouse(words[1], true);
			Mouse(words[1], false);
		}
		else if (SwipeAndMatch.instance != null && words.Length == 3 && words[0] == "drag" && IsCell(words[1])
			&& (IsCell(words[2]) || words[2] == "off"))
		{
			// Press on the first cell, move there while holding, then release at the target: three
			// frames.
			Mouse(words[1], true);
			Mouse(words[2], true);
			Mouse(words[2], false);
		}
		else
		{
			Console.WriteLine("? click NAME, tap CELL, drag CELL CELL or drag CELL off (cells a1 to h4)");
			// A command that is not understood runs no frames.
			return;
		}
		RunSeconds(2f);
		// Nothing prints outside the game scene or once the game has quit.
		if (SwipeAndMatch.instance != null && !Engine.quit)
			PrintBoard();
	}

	static bool IsCell(string cell)
	{
		// Columns a to h become x 0 to 7 and rows 1 to 4 become y 0 to 3, which covers the 4 by 8
		// board.
		return cell.Length == 2 && cell[0] >= 'a' && cell[0] <= 'h' && cell[1] >= '1' && cell[1] <= '4';
	}

	// Puts the mouse on the cell's centre, or off the board, and runs one frame.
	static void Mouse(string cell, bool held)
	{
		// With "off", the mouse stays at the screen's lower-left corner.
		Engine.mousePosition = Vector3.zero;
		if (cell != "off")
		{
			Vector2 centre = SAM_GridPositions.GetVector(cell[0] - 'a', cell[1] - '1');
			// While the camera is at (0, 0, -10) with its default size of 5, a world unit is 48
			// pixels, so world (1, 2) lands at screen (448, 336).
			Engine.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(centre.x, centre.y, 0f));
		}
		Engine.mouseHeld = held;
		// One frame per step, since Input's button-down and button-up compare this frame's state
		// with the last frame's.
		Engine.Frame();
	}

	static void RunSeconds(float seconds)
	{
		// Also stops as soon as a script quits.
		for (int i = 0; i < seconds / Time.deltaTime && !Engine.quit; i++)
			Engine.Frame();
	}

	static void PrintBoard()
	{
		string[,] shown = new string[4, 8];
		// Only active pieces are found, so pieces back in the pool are skipped; if two pieces
		// share a cell, the one found last is shown.
		foreach (GameObject piece in GameObject.FindGameObjectsWithTag("piece"))
		{
			GridPoint cell = SAM_GridPositions.GetGridPosition(piece.transform.position);
			shown[cell.y, cell.x] = piece.renderer.material.name;
		}
		for (int y = 0; y < 4; y++)
		{
			string line = "";
			for (int x = 0; x < 8; x++)
				line += (shown[y, x] ?? ".").PadRight(11);
			Console.WriteLine(line.TrimEnd());
		}
		// Lost sprites appear in the order BuildGame made them, black before red.
		Console.WriteLine("lost:" + string.Concat(s_LostSprites.Where(s => s.enabled).Select(s => " " + s.spriteName)));
		Console.WriteLine("labels:" + string.Concat(s_Labels.Where(s => s.enabled).Select(s => " " + s.gameObject.name)));
	}
}

/*
 * Tests for the ship setup scenes, which drag ships by their dragger objects, turn them by
 * clicking, and read the boards that RandomClick.b and CPUShipPos.b hold as static arrays. Cells
 * turns a ship's transform into grid cells, and the two Assert helpers check a board against those
 * cells and against the rule that no two ships touch. Screen pixels map to local positions by
 * subtracting 640 and 360, and cell (c, r) is centred at (60c - 390, 270 - 60r).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SetupTests
	{
		/// <summary>
		/// The first digit of each code is the ship's length, giving four one-deck, three two-deck,
		/// two three-deck and one four-deck ship: 4 + 6 + 6 + 4 = 20 cells.
		/// </summary>
		static readonly string[] Ships = { "11", "12", "13", "14", "21", "22", "23", "31", "32", "41" };

		/// <summary>
		/// Local position, the space that the cell formulas in Cells use.
		/// </summary>
		static Vector3 At(string name) => GameObject.Find(name).transform.localPosition;

		/// <summary>Drags a ship by its dragger to a screen pixel and drops it.</summary>
		static void Drag(string ship, int x, int y)
			=> Scene.Run($"press ship{ship}Dragger;mouse {x} {y};wait 0.1;release ship{ship}Dragger;wait 0.15");

		/// <summary>The cells (column 1..12, row 1..8 from the top) a ship covers, from where it stands.</summary>
		static IEnumerable<(int col, int row)> Cells(string ship)
		{
			// The ship's position is its centre, so its decks are laid out symmetrically around
			// it.
			var t = GameObject.Find("ship" + ship).transform;
			// The length comes from the first digit of the code, e.g. 4 for "41".
			int length = ship[0] - '0';
			// A ship counts as vertical only at a z rotation of about 90 degrees; any other angle
			// counts as horizontal.
			bool vertical = Math.Abs(t.localEulerAngles.z - 90) < 0.01f;
			for (int k = 0; k < length; k++)
			{
				// For length 4, k = 0..3 gives offsets -90, -30, 30 and 90, one cell width apart.
				float offset = (k - (length - 1) / 2f) * 60;
				float x = t.localPosition.x + (vertical ? 0 : offset), y = t.localPosition.y - (vertical ? offset : 0);
				// Inverts the cell centre formula: a horizontal ship41 at (-240, 30) gives x =
				// -330..-150, so columns 1 to 4 in row (270 - 30) / 60 = 4.
				yield return ((int)Math.Round((x + 390) / 60), (int)Math.Round((270 - y) / 60));
			}
		}

		/// <summary>Each ship's code stands on the board in the cells the ship covers.</summary>
		static void AssertBoardMatchesShips(int[,] board)
		{
			// The board stores each ship's code, except that the four-deck ship "41" is stored as
			// 4.
			foreach (var ship in Ships)
				foreach (var (col, row) in Cells(ship))
					Assert.Equal(ship == "41" ? 4 : int.Parse(ship), board[col, row]);
		}

		/// <summary>
		/// Every occupied cell may neighbour, diagonals included, only cells of the same ship.
		/// Reading i ± 1 and j ± 1 requires the board to have a margin of at least one index around
		/// the 12 by 8 grid, or it throws.
		/// </summary>
		static void AssertNoShipsTouch(int[,] board)
		{
			for (int i = 1; i < 13; i++)
				for (int j = 1; j < 9; j++)
					for (int di = -1; di <= 1; di++)
						for (int dj = -1; dj <= 1; dj++)
							if (board[i, j] != 0 && board[i + di, j + dj] != 0)
								Assert.Equal(board[i, j], board[i + di, j + dj]);
			// Twenty occupied cells means every deck of all ten ships is on the board.
			Assert.Equal(20, board.Cast<int>().Count(v => v > 0));
		}

		[Fact]
		public void ShipsWaitInTheTrayWithHalosHiddenAndNoPlayButton()
		{
			// x > 360 is right of column 12, whose centre is at 330, so every ship is still in the
			// tray.
			Scene.Load("ship_positions_cpu_antique");
			Scene.Run("wait 0.5");
			foreach (var ship in Ships)
			{
				Assert.True(At("ship" + ship).x > 360);
				Assert.Equal(At("ship" + ship), At("ship" + ship + "Dragger"));
				Assert.Equal("no", Scene.Get<UISprite>("sub" + ship).spriteName);
			}
			Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("PlayBut").transform.localScale);
			Assert.Equal("Locate your ships on board", Scene.Get<UILabel>("ArrangeLabel").text);
		}

		[Fact]
		public void ADroppedShipSnapsToTheCellUnderThePointerClampedInsideTheGrid()
		{
			Scene.Load("ship_positions_player1_antique");
			// Pixel (400, 400) is local (-240, 40), which snaps to row 4 at y 30.
			Drag("41", 400, 400);
			Assert.Equal(new Vector3(-240, 30, 0), At("ship41"));
			Assert.Equal(At("ship41"), At("ship41Dragger"));
			Assert.Equal(new Vector3(31, 0, 0), At("sub41"));
			Assert.Equal("white", Scene.Get<UISprite>("sub41").spriteName);
			// Pixel (1100, 5) is local (460, -355), past the grid, so the one-deck ship is clamped
			// to column 12, row 8 at (330, -210).
			Drag("11", 1100, 5);
			Assert.Equal(new Vector3(330, -210, 0), At("ship11"));
			Assert.Equal(new Vector3(-31, 31, 0), At("sub11"));
			Drag("21", 700, 400);
			Assert.Equal(new Vector3(60, 30, 0), At("ship21"));
			Assert.Equal(Vector3.zero, At("sub21"));
		}

		[Fact]
		public void AClickTurnsLongShipsButNotOneDeckShips()
		{
			Scene.Load("ship_positions_player1_medieval");
			// Turned upright, ship41 moves to (-210, 60), covering column 3, rows 2 to 5, inside
			// the grid.
			Drag("41", 400, 400);
			Scene.Run("click ship41Dragger;wait 0.05");
			Assert.Equal(90, GameObject.Find("ship41").transform.localEulerAngles.z, 2);
			Assert.Equal(new Vector3(-210, 60, 0), At("ship41"));
			Assert.Equal(At("ship41"), At("ship41Dragger"));
			Scene.Run("click ship41Dragger;wait 0.05");
			Assert.Equal(0, GameObject.Find("ship41").transform.localEulerAngles.z);
			Drag("11", 700, 400);
			Scene.Run("click ship11Dragger;wait 0.05");
			Assert.Equal(0, GameObject.Find("ship11").transform.localEulerAngles.z);
		}

		[Fact]
		public void ShipsOnOrNextToEachOtherRaiseTheirFlagsUntilMovedApart()
		{
			Scene.Load("ship_positions_player1_antique");
			Drag("41", 400, 400);
			// Pixel (400, 340) puts ship11 in row 5 under ship41's row 4, so both flags are raised
			// and its halo takes the flagged tint.
			Drag("11", 400, 340);
			Assert.True(DragDropTrigger.s41 && DragDropTrigger.s11);
			var red = new Color(0.8627451f, 0.3529412f, 0.3137255f, 1);
			Assert.Equal(red, Scene.Get<UISprite>("sub11").color);
			// Row 8 is far from row 4, so both flags drop and ship41's halo returns to its other
			// tint.
			Drag("11", 400, 160);
			Assert.False(DragDropTrigger.s41 || DragDropTrigger.s11);
			Assert.Equal(new Color(0.78431374f, 0.627451f, 0.47058824f, 1), Scene.Get<UISprite>("sub41").color);
			// Column 5, row 4 is beside ship41's last deck, which counts as touching; dropping it
			// onto ship41 itself also counts.
			Drag("11", 550, 400);
			Assert.True(DragDropTrigger.s41 && DragDropTrigger.s11);
			Drag("11", 400, 400);
			Assert.True(DragDropTrigger.s41 && DragDropTrigger.s11);
		}

		[Fact]
		public void ThePlayButtonShowsOnlyWhileAllShipsAreOnTheGridApart()
		{
			Scene.Load("ship_positions_cpu_modern");
			Scene.Run("click RandomBut;wait 0.3");
			Assert.Equal(Vector3.one, GameObject.Find("PlayBut").transform.localScale);
			// A free cell beside another ship than the one dragged there.
			var free = Enumerable.Range(1, 12).SelectMany(c => Enumerable.Range(1, 8).Select(r => (c, r)))
				.First(cell => RandomClick.b[cell.c, cell.r] == 0 && RandomClick.b[cell.c - 1, cell.r] is not (0 or 11));
			// Inverts the cell centre formula and adds the screen centre to get the pixel over the
			// chosen free cell.
			Drag("11", 640 - 390 + 60 * free.c, 360 + 270 - 60 * free.r);
			Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("PlayBut").transform.localScale);
			// A hidden PlayBut takes no tap, so the scene stays as it was.
			Assert.Contains("error: no tap lands on PlayBut", Scene.Run("click PlayBut;wait 1"));
			Assert.Equal("ship_positions_cpu_modern", Application.loadedLevelName);
		}

		[Fact]
		public void ARandomFleetFillsTheGridWithNoShipsTouching()
		{
			Scene.Load("ship_positions_cpu_antique");
			// Twenty random layouts make one lucky fleet unlikely to hide a touching or misplaced
			// ship.
			for (int round = 0; round < 20; round++)
			{
				Scene.Run("click RandomBut;wait 0.05");
				AssertNoShipsTouch(RandomClick.b);
				AssertBoardMatchesShips(RandomClick.b);
				foreach (var ship in Ships) Assert.Equal(At("ship" + ship), At("ship" + ship + "Dragger"));
			}
		}

		[Fact]
		public void TheComputerBuildsItsOwnFleetInCpuScenes()
		{
			// A CPU setup scene fills CPUShipPos.b on load, before any click.
			Scene.Load("ship_positions_cpu_medieval");
			AssertNoShipsTouch(CPUShipPos.b);
		}

		[Fact]
		public void ConfirmWritesTheBoardWhereTheShipsStandAndOpensTheNextScene()
		{
			Scene.Load("ship_positions_player1_antique");
			// Rerolling until ship41 stands upright, at most 50 times, makes the board check cover
			// the vertical case in Cells.
			for (int tries = 0; tries < 50 && GameObject.Find("ship41").transform.localEulerAngles.z == 0; tries++)
				Scene.Run("click RandomBut;wait 0.05");
			// Clearing the board first proves that PlayBut writes it from where the ships stand.
			Array.Clear(RandomClick.b);
			Scene.Run("wait 0.3;click PlayBut");
			AssertBoardMatchesShips(RandomClick.b);
			AssertNoShipsTouch(RandomClick.b);
			Assert.Contains("scene ship_positions_player2_antique", Scene.Run("wait 1"));

			Scene.Run("click RandomBut;wait 0.3");
			// In player two's scene the board written is CPUShipPos.b, and confirming loads the
			// two-player battle.
			Array.Clear(CPUShipPos.b);
			Scene.Run("click PlayBut");
			AssertBoardMatchesShips(CPUShipPos.b);
			Assert.Contains("game_scene_antique_2players", Scene.Run("wait 1"));
		}
	
		[Fact]
		public void BackLeadsToTheEraScreenOrToPlayerOnesSetup()
		{
			Scene.Load("ship_positions_cpu_antique");
			Assert.Contains("scene time_mode", Scene.Run("click BackButPosCPU;wait 1"));
			Scene.Load("ship_positions_player2_modern");
			Assert.Contains("scene ship_positions_player1_modern", Scene.Run("key escape;wait 1"));
		}
	}
}

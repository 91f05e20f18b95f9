/*
 * Drives battle scenes with scripted Scene commands (click, wait, key) and checks what the game
 * shows after each step: sprite names on cell buttons, the DefBlocker's height, labels,
 * PlayerPrefs and the loaded level. StartBattle places a random fleet and confirms it. The tests
 * then fire at cells read from the game's static boards: CPUShipPos.b for the computer's fleet and
 * RandomClick.b for the player's. Cell buttons are named y*100+x, with offsets of 1000, 10000 and
 * 11000 naming the other grids. Sees advances time in 0.05-second steps until a condition holds,
 * and UntilOpen uses it to wait out each shot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BattleTests
	{
		/// <summary>Places a random fleet in the era's cpu setup and confirms it: the battle opens.</summary>
		static void StartBattle(string era, string mode = "cpu", string prefs = null)
		{
			// The cpu mode loads ship_positions_cpu_<era>, and any other mode loads
			// ship_positions_player1_<era>. For example, ("medieval", "2players") loads
			// ship_positions_player1_medieval and then expects game_scene_medieval_2players.
			Scene.Load("ship_positions_" + (mode == "cpu" ? "cpu" : "player1") + "_" + era, prefs);
			Scene.Run("click RandomBut;wait 0.3;click PlayBut;wait 1");
			// In two-player mode the second player places and confirms a fleet the same way on the
			// next setup screen.
			if (mode != "cpu") Scene.Run("click RandomBut;wait 0.3;click PlayBut;wait 1");
			Assert.Equal("game_scene_" + era + "_" + mode, Application.loadedLevelName);
		}

		/// <summary>
		/// The tests read this height as the input gate: -30 right after a shot is fired and 630
		/// once taps are accepted again.
		/// </summary>
		static float Blocker => GameObject.Find("DefBlocker").transform.localPosition.y;

		/// <summary>Runs the game until input is open again, as a player sees it: the blocker back in
		/// place and the 2D grid back on screen.</summary>
		static void UntilOpen() => Sees(() => !Application.loadedLevelName.StartsWith("game_scene")
			|| Blocker == 630 && GameObject.Find("Camera2D").transform.localPosition.x == -88, 300);

		static IEnumerable<(int x, int y)> Cells(int[,] board, Func<int, bool> which)
		{
			// Only columns 1 to 12 and rows 1 to 8 are visited, so the ring of indexes 0 and 13
			// for x and 0 and 9 for y is never returned.
			for (int y = 1; y < 9; y++)
				for (int x = 1; x < 13; x++)
					if (which(board[x, y])) yield return (x, y);
		}

		/// <summary>
		/// Cells are looked up by the numeric name of their button. A cell that has not been shot
		/// reads "" (see the check after the ignored tap).
		/// </summary>
		static string Sprite(int name) => Scene.Get<UISprite>(name.ToString()).spriteName;

		/// <summary>Clicks the cells one after another, each once input is open again.</summary>
		static void Shoot(IEnumerable<(int x, int y)> cells, int cellBase = 0)
		{
			// ToList fixes the cells before any shot changes the board that Cells reads lazily.
			// The early return stops the loop once the last shot has moved the game to another
			// scene.
			foreach (var (x, y) in cells.ToList())
			{
				if (!Application.loadedLevelName.StartsWith("game_scene")) return;
				// cellBase picks the grid: cell (3, 5) with base 10000 clicks button 10503.
				Scene.Run($"click {cellBase + y * 100 + x}");
				UntilOpen();
			}
		}

		/// <summary>Runs the game in small steps until the condition holds; whether it did.</summary>
		static bool Sees(Func<bool> condition, float most = 30)
		{
			// This makes about most/0.05 steps, so the default of 30 gives roughly 600. It returns
			// false only if the condition never held, and callers assert on that.
			for (float t = 0; t < most; t += 0.05f)
			{
				Scene.Run("wait 0.05");
				if (condition()) return true;
			}
			return false;
		}

		[Fact]
		public void APlayersShotMarksTheTargetThenACrossOrADotAndBlocksInputMeanwhile()
		{
			StartBattle("medieval");
			Scene.Run("wait 5");
			// A value above 20 marks a ship cell on these boards, for example 21 or 31 as used
			// below.
			var (hx, hy) = Cells(CPUShipPos.b, v => v > 20).First();
			Scene.Run($"click {hy * 100 + hx}");
			Assert.Equal("medieval_target", Sprite(hy * 100 + hx));
			Assert.Equal(-30, Blocker);
			Assert.Equal("horn", Scene.Get<AudioSource>("SoundPlay").lastOneShot.name);
			// The player's board is copied while the shot plays. The equality check after the
			// cross proves that a hit gets no reply from the computer.
			var board = (int[,])RandomClick.b.Clone();
			UntilOpen();
			Assert.Equal("medieval_cross", Sprite(hy * 100 + hx));
			// The same mark is mirrored on the grid numbered 11000 and up.
			Assert.Equal("medieval_cross", Sprite(11000 + hy * 100 + hx));
			Assert.Equal(board, RandomClick.b);

			var (mx, my) = Cells(CPUShipPos.b, v => v == 0).First();
			Scene.Run($"click {my * 100 + mx}");
			UntilOpen();
			Assert.Equal("medieval_dot", Sprite(my * 100 + mx));
			Assert.Equal("medieval_dot", Sprite(11000 + my * 100 + mx));

			// Tapping a cell that was already shot fires nothing: the blocker stays at 630 and the
			// dot stays unchanged.
			Scene.Run($"click {my * 100 + mx}");
			Assert.Equal(630, Blocker);
			Assert.Equal("medieval_dot", Sprite(my * 100 + mx));
		}

		[Fact]
		public void ACellTappedWhileAShotPlaysFiresNothing()
		{
			StartBattle("antique");
			Scene.Run("wait 5");
			var cells = Cells(CPUShipPos.b, v => v == 0).Take(2).ToList();
			Scene.Run($"click {cells[0].y * 100 + cells[0].x}");
			// The second tap comes while the blocker is down. The host prints an error instead of
			// a tap, and that cell stays blank and 0 on the board.
			Assert.Contains("error: no tap lands on", Scene.Run($"click {cells[1].y * 100 + cells[1].x}"));
			Assert.Equal("", Sprite(cells[1].y * 100 + cells[1].x));
			Assert.Equal(0, CPUShipPos.b[cells[1].x, cells[1].y]);
		}

		[Fact]
		public void TheComputerRepliesOnThePlayersSeaAndHandsTheTurnBackAfterAMiss()
		{
			StartBattle("antique");
			Scene.Run("wait 5");
			var board = (int[,])RandomClick.b.Clone();
			Shoot(Cells(CPUShipPos.b, v => v == 0).Take(1));
			// After the player's miss, the computer's shots show as -2 on the player's board. Each
			// one must carry a cross or a dot on the 1000 grid according to what was there, and at
			// least one must be a miss for the turn to come back.
			var shot = Cells(RandomClick.b, v => v == -2).ToList();
			Assert.NotEmpty(shot);
			foreach (var (x, y) in shot)
				Assert.Equal(board[x, y] > 0 ? "ancient_cross" : "ancient_dot", Sprite(1000 + y * 100 + x));
			Assert.Contains(shot, c => board[c.x, c.y] == 0);
			Assert.Equal(630, Blocker);
		}

		[Theory]
		[InlineData("antique")]
		[InlineData("medieval")]
		[InlineData("modern")]
		public void SinkingAShipShowsTheErasSequenceMarksItsSurroundingsAndLowersTheCount(string era)
		{
			StartBattle(era);
			Scene.Run("wait 5");
			// Ship 31 has three cells here. Two shots hit it and wait for input, and the third is
			// clicked without waiting so that the sinking effect can be caught while it plays.
			var cells = Cells(CPUShipPos.b, v => v == 31).ToList();
			Shoot(cells.Take(2));
			Scene.Run($"click {cells[2].y * 100 + cells[2].x}");
			// Each era's sequence is detected its own way: antique by the kraken animation
			// playing, medieval by the ship's alpha passing 0.5, and modern by the striker leaving
			// the origin.
			Func<bool> effect = era == "antique" ? () => GameObject.Find("KrakenRoot")?.animation.isPlaying == true
				: era == "medieval" ? () => GameObject.Find("FlyingDutchmanEasy_PirateofCarribean")?.renderer.material.color.a > 0.5f
				: () => GameObject.Find("AirStriker").transform.position != Vector3.zero;
			Assert.True(Sees(effect));
			UntilOpen();
			// The enemy count drops by one to 9 after a single sinking.
			Assert.Equal("9", Scene.Get<UILabel>("EnemyShipsCountLabel").text);
			Assert.NotNull(GameObject.Find("ship31e"));
			var mark = (era == "antique" ? "ancient" : era) + "_dot";
			// CPUpos31 holds -1 around ship 31. Each of those cells must show the era's dot on
			// both the target grid and the 11000 grid.
			foreach (var (x, y) in Cells(CPUShipPos.CPUpos31, v => v == -1))
			{
				Assert.Equal(mark, Sprite(y * 100 + x));
				Assert.Equal(mark, Sprite(11000 + y * 100 + x));
			}
		}

		[Fact]
		public void AWholeGameLostToTheComputerIsCountedInTheStats()
		{
			// A fresh prefs file makes the counts start at zero, and it is the same file the
			// second host process reads.
			var prefs = Game.Prefs();
			StartBattle("modern", prefs: prefs);
			Scene.Run("wait 5");
			// Firing only at water never hits, so the computer wins. Shoot stops once the scene
			// changes.
			Shoot(Cells(CPUShipPos.b, v => v == 0));
			AssertResult("modern_lose_cpu", 0, 1);
			// Save writes the counts to the file, so the separate host process started by Game.Run
			// can show them on the options screen.
			PlayerPrefs.Save();
			var output = Game.Run("wait 2;click OptionsButMenu;wait 1;show", prefs: prefs);
			Assert.Equal("1", Game.Shown(output, "StatsAllCountLabel"));
			Assert.Equal("1", Game.Shown(output, "StatsLoseCountLabel"));
			Assert.Equal("0", Game.Shown(output, "StatsWinCountLabel"));
		}

		[Fact]
		public void AWholeGameWonAgainstTheComputer()
		{
			StartBattle("antique");
			Scene.Run("wait 5");
			// Every cell above 0 is a ship cell, so these shots sink the whole fleet.
			Shoot(Cells(CPUShipPos.b, v => v > 0));
			AssertResult("ancient_win_cpu", 1, 0);
		}

		/// <summary>The game has ended on the results screen with this result and these counts.</summary>
		static void AssertResult(string result, int wins, int loses)
		{
			// The wait gives the game time to move from the battle to the winlose scene.
			Scene.Run("wait 3");
			Assert.Equal("winlose", Application.loadedLevelName);
			Assert.Equal(result, PlayerPrefs.GetString("result"));
			Assert.Equal(1, PlayerPrefs.GetInt("games_count"));
			Assert.Equal(wins, PlayerPrefs.GetInt("win_count_cpu"));
			Assert.Equal(loses, PlayerPrefs.GetInt("lose_count_cpu"));
		}

		[Fact]
		public void TwoPlayersTakeTurnsOnTheirOwnBoardsToTheEnd()
		{
			StartBattle("medieval", "2players");
			Scene.Run("click Player1But");
			// After Player1But is pressed, the first player's grid is in view at y -28 and
			// Player2But is parked off screen at 900.
			Assert.Equal(-28, GameObject.Find("PanelGridPlayer1").transform.localPosition.y);
			Assert.Equal(900, GameObject.Find("Player2But").transform.localPosition.y);
			var (mx, my) = Cells(CPUShipPos.b, v => v == 0).First();
			// A miss hands the turn over: the label changes and Player2But moves into view.
			Shoot(new[] { (mx, my) });
			Assert.Equal("Player 2 turn", Scene.Get<UILabel>("YourMoveLabel").text);
			Assert.Equal(-28, GameObject.Find("Player2But").transform.localPosition.y);
			Scene.Run("click Player2But");
			Assert.Equal(-28, GameObject.Find("PanelGridPlayer2").transform.localPosition.y);
			// Player 2 fires at player 1's fleet, RandomClick.b, through the 10000 grid. A hit
			// keeps the turn, as the label check below shows.
			var fleet1 = Cells(RandomClick.b, v => v > 0).ToList();
			Shoot(fleet1.Take(1), 10000);
			Assert.Equal("medieval_cross", Sprite(10000 + fleet1[0].y * 100 + fleet1[0].x));
			Assert.Equal("Player 2 turn", Scene.Get<UILabel>("YourMoveLabel").text);
			Shoot(fleet1.Skip(1), 10000);
			// The two-player game updates neither cpu counter, so both stay 0.
			AssertResult("medieval_win_player2", 0, 0);
		}

		[Fact]
		public void PauseFreezesTheGameAndTheSettingsFlipWithTheErasSprites()
		{
			var prefs = Game.Prefs();
			// With music stored as 1, the game opens with the music-off sprite and silence.
			// Turning music on below stores 0.
			System.IO.File.WriteAllText(prefs, "{\"music\":1}");
			StartBattle("modern", prefs: prefs);
			Assert.Equal("modern_b_music_off", Scene.Get<UISprite>("MusicBut").spriteName);
			Assert.False(Scene.Get<AudioSource>("MusicPlay").isPlaying);
			// Pausing sets timeScale to 0 and drops the menu panel to y 50. The camera must not
			// move during the following second.
			Scene.Run("click PauseBut;wait 0.5");
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(50, GameObject.Find("MenuPanel").transform.localPosition.y);
			Assert.Equal("modern_b_play", Scene.Get<UISprite>("PauseBut").spriteName);
			var camera = GameObject.Find("Camera2D").transform.localPosition;
			Scene.Run("wait 1");
			Assert.Equal(camera, GameObject.Find("Camera2D").transform.localPosition);

			// Sound off clears SoundPlay.sound. Turning it back on plays the bell, which shows a
			// click sound is heard only while sound is on.
			Scene.Run("click MusicBut;click SoundBut");
			Assert.True(Scene.Get<AudioSource>("MusicPlay").isPlaying);
			Assert.Equal("modern_b_sound_off", Scene.Get<UISprite>("SoundBut").spriteName);
			Assert.False(SoundPlay.sound);
			Scene.Run("click SoundBut");
			Assert.Equal("bell", Scene.Get<AudioSource>("SoundPlay").lastOneShot.name);
			Assert.Equal(0, PlayerPrefs.GetInt("music"));

			Scene.Run("key escape;wait 0.5");
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("modern_b_pause", Scene.Get<UISprite>("PauseBut").spriteName);
			Assert.Equal(800, GameObject.Find("MenuPanel").transform.localPosition.y);
			// Once resumed, the menu panel is back at 800, so MenuBut cannot be tapped and the
			// scene stays put.
			Assert.Contains("error: no tap lands on MenuBut", Scene.Run("click MenuBut;wait 1"));
			Assert.Equal("game_scene_modern_cpu", Application.loadedLevelName);

			// Two pause clicks 0.05 s apart end with the game running and the menu hidden.
			Scene.Run("click PauseBut;wait 0.05;click PauseBut;wait 0.5");
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(800, GameObject.Find("MenuPanel").transform.localPosition.y);

			// Leaving to the menu from pause restores timeScale to 1.
			Scene.Run("click PauseBut;wait 0.5;click MenuBut;wait 1");
			Assert.Equal("menu", Application.loadedLevelName);
			Assert.Equal(1, Time.timeScale);
		}

		[Fact]
		public void AfterSinkingAShipTheComputerStartsItsNextHuntOnTheFirstAxis()
		{
			StartBattle("antique");
			Scene.Run("wait 5");
			// The player's sea is all shot but a vertical two-deck ship at column 5, rows 3 and 4,
			// and the water right of its top.
			var board = RandomClick.b;
			// This writes into RandomClick.b itself, not a copy, so the game sees the rigged
			// board. The ring of indexes is set to 0 and every inner cell to -2.
			for (int x = 0; x < 14; x++)
				for (int y = 0; y < 10; y++)
					board[x, y] = x > 0 && x < 13 && y > 0 && y < 9 ? -2 : 0;
			// The only cells left for the computer are the ship, with value 21, at (5,3) and
			// (5,4), and the water at (6,3).
			board[5, 3] = board[5, 4] = 21;
			board[6, 3] = 0;
			GameLoadCPU.aiMode = 1;
			bool sunk = false;
			foreach (var (x, y) in Cells(CPUShipPos.b, v => v == 0).Take(20))
			{
				Scene.Run($"click {y * 100 + x}");
				// Each player miss gets up to 40 s for the computer to finish both ship cells.
				// aiMode is set back to 1 before the next shot.
				if (sunk = Sees(() => board[5, 3] == -2 && board[5, 4] == -2, 40)) break;
				GameLoadCPU.aiMode = 1;
			}
			Assert.True(sunk);
			// After the sinking, the test expects direction to be 1.
			Assert.Equal(1, GameLoadCPU.direction);
		}
	}
}

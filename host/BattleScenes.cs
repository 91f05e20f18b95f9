using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void RegisterBattle()
		{
			foreach (var era in Eras)
				foreach (var mode in new[] { "cpu", "2players" })
					Add("game_scene_" + era + "_" + mode, () => Battle(mode == "2players"));
			Resources.Prefabs["RootRootKraken"] = Engine.Prefab(() =>
			{
				var kraken = Sprite("RootRootKraken");
				Obj("KrakenRoot", kraken.transform).AddComponent<Animation>();
				return kraken.gameObject;
			});
			Resources.Prefabs["Holland"] = Engine.Prefab(() =>
			{
				var holland = Obj("Holland");
				Obj("FlyingDutchmanEasy_PirateofCarribean", holland.transform).AddComponent<Renderer>();
				return holland;
			});
		}

		/// <summary>A sea of 12 x 8 cells named from the given base, at 1.647 x the setup grid's
		/// positions, with the side's ten ships and their catapults.</summary>
		static void Sea(string name, Transform root, float x, int cellBase, string suffix)
		{
			var sea = Obj(name, root, x).transform;
			for (int row = 1; row <= 8; row++)
				for (int col = 1; col <= 12; col++)
					Sprite((cellBase + row * 100 + col).ToString(), 60, 60, sea, 1.647f * (col - 6.5f) * 60, 1.647f * (4.5f - row) * 60);
			foreach (var (ship, length) in Fleet)
			{
				Sprite("ship" + ship + suffix, length * 60, 60, sea);
				Obj("Catapult" + ship + suffix, sea).AddComponent<Animation>();
			}
		}

		/// <summary>A battle: the 2D grids to shoot at, the 3D seas under Root3D, the buttons and labels.</summary>
		static void Battle(bool twoPlayers)
		{
			Common();
			var music = Obj("MusicPlay");
			music.AddComponent<AudioSource>();
			music.AddComponent<MusicPlay>();
			Obj("GameLoadCPU").AddComponent<GameLoadCPU>();
			// DefBlocker is drawn above the 2D cells and below the pause button and the pause menu's buttons.
			Sprite("DefBlocker", 1280, 720, null, 30, 630).depth = 1;
			var menuPanel = Sprite("MenuPanel", 400, 300, null, 0, 800).transform;
			foreach (var name in new[] { "PauseBut", "MenuBut", "SoundBut", "MusicBut" })
				Button<GameButClick>(name, name == "PauseBut" ? null : menuPanel).GetComponent<UIWidget>().depth = 2;
			if (twoPlayers) { Button<GameButClick>("Player1But"); Button<GameButClick>("Player2But"); }
			foreach (var name in new[] { "BattleshipWarLabel", "MapStyleLabel", "EnemyLabel", "PlayerLabel", "YourMoveLabel", "MusicLabel", "SoundLabel", "MenuLabel", "PauseLabel" })
				Label(name);
			Label("PlayerShipsCountLabel", "10");
			Label("EnemyShipsCountLabel", "10");

			var camera2D = Obj("Camera2D", null, -88).transform;
			var grid1 = twoPlayers ? Obj("PanelGridPlayer1", camera2D).transform : camera2D;
			var grid2 = twoPlayers ? Obj("PanelGridPlayer2", camera2D).transform : null;
			for (int row = 1; row <= 8; row++)
				for (int col = 1; col <= 12; col++)
				{
					var cell = Sprite((row * 100 + col).ToString(), 60, 60, grid1, (col - 6.5f) * 60, (4.5f - row) * 60).gameObject;
					cell.AddComponent<Animation>();
					cell.AddComponent<CellClick>();
					if (!twoPlayers) continue;
					cell = Sprite((10000 + row * 100 + col).ToString(), 60, 60, grid2, (col - 6.5f) * 60, (4.5f - row) * 60).gameObject;
					cell.AddComponent<Animation>();
					cell.AddComponent<CellClick2>();
				}

			var root = Obj("Root3D").transform;
			root.localScale = new Vector3(0.01f, 0.01f, 0.01f);
			Sea("PlayerSea", root, 150, 1000, "");
			Sea("EnemySea", root, 2410, 11000, "e");
			Obj("Camera3D", root, 150).AddComponent<Camera>();
			foreach (var name in new[] { "Stone", "Explosion", "Splash", "Splash1", "Splash2", "Splash3", "Splash4", "Burn" })
				Sprite(name, 60, 60, root);
			Obj("BurnRoot", root);
			Obj("Dot", root).AddComponent<Animation>();
			var striker = Obj("AirStriker", root);
			Obj("ShadowStriker", striker.transform);
		}
	}
}

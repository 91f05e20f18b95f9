using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Ship names and their lengths, as the fleet setup and the battle name them.</summary>
		internal static readonly (string name, int length)[] Fleet =
			{ ("11", 1), ("12", 1), ("13", 1), ("14", 1), ("21", 2), ("22", 2), ("23", 2), ("31", 3), ("32", 3), ("41", 4) };

		static void RegisterSetup()
		{
			foreach (var side in new[] { "cpu", "player1", "player2" })
				foreach (var era in Eras)
					Add("ship_positions_" + side + "_" + era, () => Setup(side));
		}

		/// <summary>A 720 x 480 grid of 12 x 8 cells of 60 at the origin, the ships in the tray on
		/// its right, and a camera that shows one world unit per pixel.</summary>
		static void Setup(string side)
		{
			Common();
			var panel = Obj("Panel").transform;
			var grid = Obj("Grid", panel).AddComponent<UITexture>();
			grid.width = 720;
			grid.height = 480;
			const int res = 720 / 24 + 480 / 16 + 2;
			foreach (var (name, length) in Fleet)
			{
				var ship = Sprite("ship" + name, length * 60, 60, panel);
				var sub = Sprite("sub" + name, length * 60, 60, ship.transform);
				sub.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(length * res, res);
				sub.gameObject.AddComponent<DragDropTrigger>();
				Sprite("ship" + name + "Dragger", length * 60, 60, panel).gameObject.AddComponent<DragDropShip>();
			}
			Button<PlayButClick>("PlayBut", panel);
			if (side == "player2") Button<RandomClick2>("RandomBut", panel);
			else Button<RandomClick>("RandomBut", panel);
			if (side != "player1") Obj("CPUShipPos").AddComponent<CPUShipPos>();
			var camera = Obj("Camera").AddComponent<Camera>();
			camera.orthographicSize = 360;
			Label("LoadingLabel").transform.localScale = Vector3.zero;
			Label(side == "cpu" ? "ArrangeLabel" : side == "player1" ? "Player1ArrangeLabel" : "Player2ArrangeLabel");
			if (side == "cpu") Button<MenuBut>("BackButPosCPU");
			else panel.gameObject.AddComponent<MenuBut>();
		}
	}
}

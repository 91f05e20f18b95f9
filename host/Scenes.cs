using System;
using System.Linq;
using CustomCode;
using UnityEngine;

namespace Host
{
	/// <summary>Builds each scene of the build list in the plainest layout the game's code works
	/// with; the art is blank.</summary>
	public static partial class Scenes
	{
		static readonly string[] Eras = { "antique", "medieval", "modern" };

		public static void Register()
		{
			Engine.BuildList.Clear();
			Engine.Builders.Clear();
			Add("start", Start);
			Add("menu", Menu);
			Add("info", Info);
			Add("stats", Stats);
			Add("player_mode", PlayerMode);
			Add("time_mode", TimeMode);
			Add("winlose", WinLose);
			RegisterSetup();
			RegisterBattle();
		}

		static void Add(string name, Action build)
		{
			Engine.BuildList.Add(name);
			Engine.Builders[name] = build;
		}

		internal static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
		{
			var g = new GameObject(name);
			g.transform.SetParent(parent, false);
			g.transform.localPosition = new Vector3(x, y, 0);
			return g;
		}

		internal static UILabel Label(string name, string text = "", Transform parent = null)
		{
			var label = Obj(name, parent).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		internal static UISprite Sprite(string name, int width = 100, int height = 100, Transform parent = null, float x = 0, float y = 0)
		{
			var sprite = Obj(name, parent, x, y).AddComponent<UISprite>();
			sprite.width = width;
			sprite.height = height;
			return sprite;
		}

		/// <summary>A button: a sprite carrying the given script.</summary>
		internal static GameObject Button<T>(string name, Transform parent = null) where T : Component
		{
			var g = Sprite(name, 100, 100, parent).gameObject;
			g.AddComponent<T>();
			return g;
		}

		/// <summary>What every scene but start holds: the fader and the sound effects.</summary>
		internal static void Common(bool transparent = false)
		{
			var back = Sprite("BackStartExit", Screen.width, Screen.height);
			back.color = new Color(0, 0, 0, transparent ? 0 : 1);
			back.gameObject.AddComponent<backStartExit>();
			var sound = Obj("SoundPlay");
			sound.AddComponent<AudioSource>();
			var play = sound.AddComponent<SoundPlay>();
			foreach (var field in typeof(SoundPlay).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				field.SetValue(play, new AudioClip { name = field.Name });
		}

		static void Start()
		{
			var indicator = Obj("IndicatorLoading");
			indicator.AddComponent<LoadingDotsRotate>();
			indicator.SetActive(false);
			Obj("StartParser").AddComponent<StartParserScript>().indicatorLoading = indicator;
			Obj("Words").AddComponent<Words>();
			Obj("Words2").AddComponent<Words2>();
			Obj("CustomResourcesManager").AddComponent<CustomResourcesManager>();
			var camera = Obj("Camera");
			camera.AddComponent<Camera>();
			var background = Obj("Background", camera.transform).AddComponent<SpriteRenderer>();
			background.sprite = new UnityEngine.Sprite(new Vector2(12.8f, 7.2f));
			camera.AddComponent<StartSceneArt>().background = background;
		}

		static void Menu()
		{
			Common(true);
			var music = Obj("MusicPlayer");
			music.AddComponent("MusicPlayer");
			var root = Obj("UIRoot");
			root.AddComponent<GameMainRootResize>();
			Obj("FullScreenBanner", root.transform).AddComponent<FullScreenBannerCustom>();
			foreach (var name in new[] { "MusicBut", "SoundBut", "PlayButMenu", "OptionsButMenu", "InfoButMenu" })
				Button<MenuBut>(name, root.transform);
		}

		static void Info()
		{
			Common();
			Label("TopInfoLabel");
			Label("InfoLabel");
			Button<MenuBut>("BackButInfo");
		}

		static void Stats()
		{
			Common();
			foreach (var name in new[] { "TopInfoLabel", "StatsAllLabel", "StatsWinLabel", "StatsLoseLabel", "StatsAllCountLabel", "StatsWinCountLabel", "StatsLoseCountLabel" })
				Label(name);
			var stats = Obj("StatsLoad");
			stats.AddComponent<StatsLoad>();
			stats.AddComponent<MenuBut>();
		}

		static void PlayerMode()
		{
			Common();
			Label("SelectModeLabel");
			Label("CPULabel");
			Label("2PlayersLabel");
			Button<MenuBut>("CPUBut");
			Button<MenuBut>("2PlayersBut");
			Button<MenuBut>("BackButMode");
		}

		static void TimeMode()
		{
			Common();
			foreach (var name in new[] { "AncientLabel", "MedievalLabel", "ModernLabel", "SelectTimeModeLabel", "MedievalBlockLabel", "ModernBlockLabel" })
				Label(name);
			Label("LoadingLabel").transform.localScale = Vector3.zero;
			foreach (var name in new[] { "AncientBG", "MedievalBG", "MedievalBlock", "ModernBlock" })
				Sprite(name);
			foreach (var name in new[] { "AncientBut", "MedievalBut", "ModernBut", "BackButTimeMode" })
				Button<MenuBut>(name);
			Obj("TimeModeScript").AddComponent<TimeModeScript>();
		}

		static void WinLose()
		{
			Common();
			Label("WinCPUCongratLabel");
			Button<MenuBut>("WinLoseBut");
		}
	}
}

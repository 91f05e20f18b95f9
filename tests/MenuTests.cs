/*
 * Tests that drive the menu screens either from boot, via Game.Run with a ';'-separated command
 * script whose printed lines are searched, or on one scene loaded with Scene.Load and driven by
 * Scene.Run. They check which scenes load in what order, and which sprites, labels and audio
 * sources result. Static state is shared between tests (PlayerPrefs, SoundPlay.sound, Screen
 * size), so a test that changes the screen size restores it in a finally block.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void ButtonsLeadFromScreenToScreen()
		{
			// "wait 2" lets boot reach the menu, and each click or key is followed by "wait 1" so
			// the next scene has loaded before the next command.
			var output = Game.Run("wait 2;click OptionsButMenu;wait 1;key escape;wait 1;click InfoButMenu;wait 1;click BackButInfo;wait 1;click PlayButMenu;wait 1;"
				+ "click BackButMode;wait 1;click PlayButMenu;wait 1;click 2PlayersBut;wait 1;click BackButTimeMode;wait 1;click CPUBut;wait 1;click AncientBut;wait 1");
			// Keeps only the "scene <name>" lines, giving the order in which scenes were loaded.
			var scenes = output.Split('\n').Where(l => l.StartsWith("scene ")).ToArray();
			// Only the first twelve are compared because the thirteenth load, the CPU ancient
			// setup scene, is checked by name on the next line.
			Assert.Equal(new[] { "scene start", "scene menu", "scene stats", "scene menu", "scene info", "scene menu", "scene player_mode", "scene menu",
				"scene player_mode", "scene time_mode", "scene player_mode", "scene time_mode" }, scenes.Take(12));
			Assert.Contains("ship_positions_cpu_antique", output);
			Assert.Contains("analytics: ButtonClick 2PlayersBut", output);
		}

		[Fact]
		public void EraButtonsFollowTheSavedMode()
		{
			// Scene.Load loads the menu before time_mode, so the music player object exists as in
			// the game.
			Scene.Load("time_mode");
			// The saved mode decides where an era button leads: "player" sends MedievalBut to
			// player one's medieval setup.
			PlayerPrefs.SetString("mode", "player");
			Scene.Run("click MedievalBut");
			Assert.Equal("menuClick", Scene.Get<AudioSource>("SoundPlay").lastOneShot.name);
			// The one-second wait lets the fade and scene change finish before the printed scene
			// line is looked for.
			Assert.Contains("scene ship_positions_player1_medieval", Scene.Run("wait 1"));
		}

		[Fact]
		public void EscapeStepsBackAndQuitsFromTheMenu()
		{
			// From time_mode, the first escape goes to player_mode, the second to the menu and the
			// third quits, so the later click must load no scene.
			var output = Game.Run("wait 2;click PlayButMenu;wait 1;click CPUBut;wait 1;key escape;wait 1;key escape;wait 1;key escape;wait 1;click PlayButMenu");
			var scenes = output.Split('\n').Where(l => l.StartsWith("scene ")).ToArray();
			Assert.Equal(new[] { "scene start", "scene menu", "scene player_mode", "scene time_mode", "scene player_mode", "scene menu" }, scenes);
			// Searching only the text after the last menu load proves the click after the quit was
			// never handled.
			Assert.DoesNotContain("ButtonClick PlayButMenu", output.Substring(output.LastIndexOf("scene menu")));
		}

		[Fact]
		public void MusicAndSoundSettingsFlipAndSurviveARestart()
		{
			// Both runs share one prefs file, so the second run sees what the first saved, as
			// after a restart.
			var prefs = Game.Prefs();
			Game.Run("wait 2;click MusicBut;click SoundBut", prefs: prefs);
			var output = Game.Run("wait 2;show MusicBut SoundBut", prefs: prefs);
			Assert.Contains("sprite ntrl_music_off", Game.Shown(output, "MusicBut"));
			Assert.Contains("sprite ntrl_sound_off", Game.Shown(output, "SoundBut"));

			Scene.Load("menu", prefs);
			// The static sound flag is read back from prefs as soon as the menu loads, before any
			// frame is waited.
			Assert.False(SoundPlay.sound);
			// Three seconds is past the intro, so music that is still silent shows the saved
			// setting holds.
			Scene.Run("wait 3");
			Assert.False(Scene.Get<AudioSource>("MusicPlayer").isPlaying);
			Scene.Run("click MusicBut;click SoundBut");
			Assert.True(Scene.Get<AudioSource>("MusicPlayer").isPlaying);
			Assert.True(SoundPlay.sound);
			Assert.Equal("ntrl_sound", Scene.Get<UISprite>("SoundBut").spriteName);
		}

		[Fact]
		public void TheMenuPlaysTheIntroThenTheMusicOnce()
		{
			Scene.Load("menu");
			var music = Scene.Get<AudioSource>("MusicPlayer");
			// At 0.2 s the intro one-shot has played; at 2.5 s the music still has not started.
			Scene.Run("wait 0.2");
			Assert.Equal("menuIntro", Scene.Get<AudioSource>("SoundPlay").lastOneShot.name);
			Scene.Run("wait 2.3");
			Assert.False(music.isPlaying);
			// After 2.7 s and a trip to the info screen and back the music plays, and only one
			// MusicPlayer object exists, the same one, surviving both scene loads.
			Scene.Run("wait 0.2;click InfoButMenu;wait 1;click BackButInfo;wait 1");
			Assert.True(music.isPlaying);
			Assert.Single(Engine.Objects, g => g.name == "MusicPlayer");
			Assert.Same(music, Scene.Get<AudioSource>("MusicPlayer"));
		}

		[Fact]
		public void StatsShowTheStoredCounts()
		{
			var prefs = Game.Prefs();
			// Writing the prefs JSON directly sets the counts that the stats screen reads.
			System.IO.File.WriteAllText(prefs, "{\"games_count\":7,\"win_count_cpu\":4,\"lose_count_cpu\":3}");
			var output = Game.Run("wait 2;click OptionsButMenu;wait 1;show", prefs: prefs);
			Assert.Equal("7", Game.Shown(output, "StatsAllCountLabel"));
			Assert.Equal("4", Game.Shown(output, "StatsWinCountLabel"));
			Assert.Equal("3", Game.Shown(output, "StatsLoseCountLabel"));
			Assert.Equal("Player's stats:", Game.Shown(output, "TopInfoLabel"));
		}

		[Fact]
		public void ScreensCarryTheChosenLanguage()
		{
			// The second argument is the device locale, here German.
			var output = Game.Run("wait 2;click InfoButMenu;wait 1;show;click BackButInfo;wait 1;click PlayButMenu;wait 1;click CPUBut;wait 1;show", "de_DE.UTF-8");
			Assert.StartsWith("Die Spieler", Game.Shown(output, "InfoLabel"));
			Assert.Equal("Wählen Sie die Epoche der Schlacht", Game.Shown(output, "SelectTimeModeLabel"));
		}

		[Fact]
		public void TheEraScreenHidesTheLockedEras()
		{
			Scene.Load("time_mode");
			foreach (var name in new[] { "AncientBG", "MedievalBG", "MedievalBlock", "ModernBlock" })
				Assert.Equal(Vector3.zero, GameObject.Find(name).transform.localScale);
			Assert.Equal("b_choose", Scene.Get<UISprite>("MedievalBut").spriteName);
			Assert.Equal("b_choose", Scene.Get<UISprite>("ModernBut").spriteName);
		}

		[Fact]
		public void ScreensFadeOutShowingLoadingAndFadeIn()
		{
			Scene.Load("time_mode");
			var back = Scene.Get<UISprite>("BackStartExit");
			// About 0.6 s after loading, the scene reports it has started and the fade sprite is
			// fully transparent.
			Assert.Contains("StartScene 5 time_mode", Scene.Run("wait 0.6"));
			Assert.Equal(0, back.color.a);
			PlayerPrefs.SetString("mode", "cpu");
			// With mode "cpu" the ancient button starts a scene change; 0.3 s in, the loading
			// label is still scaled to zero.
			Scene.Run("click AncientBut;wait 0.3");
			Assert.Equal(Vector3.zero, GameObject.Find("LoadingLabel").transform.localScale);
			Scene.Run("wait 0.05");
			// By 0.35 s the label is shown and the fade sprite's alpha is partway up, between 0.6
			// and 0.8.
			Assert.Equal(Vector3.one, GameObject.Find("LoadingLabel").transform.localScale);
			Assert.InRange(back.color.a, 0.6f, 0.8f);
		}

		[Fact]
		public void TheRootFitsTheScreenAndTheBannerDrawsOnlyInDebugMode()
		{
			Scene.Load("menu");
			Assert.Equal(Vector3.one, GameObject.Find("UIRoot").transform.localScale);
			Assert.DoesNotContain("GUI: FullScreenBannerCustom", Scene.Run("show"));
			Scene.Get<CustomCode.FullScreenBannerCustom>("FullScreenBanner").DebugMode = true;
			// The banner draws only after DebugMode is set and a frame has passed.
			Assert.Contains("GUI: FullScreenBannerCustom", Scene.Run("wait 0.02;show"));
			// The expected x scale 1.25 equals the ratio of the 2400:1080 aspect to the default
			// 1280:720 one.
			Screen.width = 2400; Screen.height = 1080;
			try
			{
				Scene.Load("menu");
				Scene.Run("wait 0.02");
				Assert.Equal(1.25f, GameObject.Find("UIRoot").transform.localScale.x, 3);
			}
			finally { Screen.width = 1280; Screen.height = 720; }
		}
	}
}

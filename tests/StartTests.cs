/*
 * Tests for the start scene, which parses the config files, starts plugins, picks a language and
 * then loads the menu. Tests that set CultureInfo.CurrentUICulture restore it in a finally block
 * because it is shared by other tests.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void BootParsesConfigsStartsPluginsAndEndsOnTheMenu()
		{
			// At 1 s the loading indicator is inactive; by 1.32 s it is active at the origin with
			// its z rotation at 315.
			var output = Game.Run("wait 1;show IndicatorLoading;wait 0.32;show IndicatorLoading;wait 2");
			Assert.StartsWith("scene start", output);
			Assert.Contains("IndicatorLoading: active False", output);
			Assert.Contains("IndicatorLoading: active True, localPosition (0, 0, 0), localScale (1, 1, 1), z 315", output);
			Assert.Contains("analytics: SetParams battleshipwar free", output);
			Assert.Contains("ads: SetParams battleshipwar center bottom", output);
			Assert.Contains("Start plugin: EventManager", output);
			Assert.Contains("Start plugin: AMEvents", output);
			Assert.Contains("sdf 7.2", output);
			Assert.EndsWith("scene menu", output.TrimEnd());
		}

		/// <summary>
		/// A device language listed by the build is used; an unlisted one, Swedish here, falls back
		/// to the first listed language, expected to give the English caption.
		/// </summary>
		[Theory]
		[InlineData("ru_RU.UTF-8", "Выберите режим игры")]
		[InlineData("sv_SE.UTF-8", "Choose game mode")]
		public void TheDeviceLanguageIsUsedWhenTheBuildListsItElseTheFirstListed(string lang, string caption)
		{
			var output = Game.Run("wait 2;click PlayButMenu;wait 1;show", lang);
			Assert.Contains("scene player_mode", output);
			Assert.Equal(caption, Game.Shown(output, "SelectModeLabel"));
		}

		[Fact]
		public void Words2FollowsTheDeviceOnlyWhenMulti()
		{
			// Reset clears the objects left by earlier scenes, so only the Words2 objects added
			// here exist.
			UnityEngine.Engine.Reset();
			var culture = CultureInfo.CurrentUICulture;
			CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
			try
			{
				// With MULTI off the strings stay in the set English even though the culture is
				// Russian; with it on they follow the device.
				Add(false);
				Assert.Equal("Your turn", Words2.your_move);
				Assert.Equal("Player 1:", Words2.player1);
				Add(true);
				Assert.Equal("Ваш ход", Words2.your_move);
			}
			finally { CultureInfo.CurrentUICulture = culture; }
		}

		[Fact]
		public void ThePlayerNamePromptIsInTheChosenLanguage()
		{
			var culture = CultureInfo.CurrentUICulture;
			try
			{
				// The culture is set before the start scene loads so the prompt is chosen from it.
				CultureInfo.CurrentUICulture = new CultureInfo("en-US");
				Scene.Load("start");
				Scene.Run("wait 1");
				Assert.Equal("Player 1:", Words.player1);
			}
			finally { CultureInfo.CurrentUICulture = culture; }
		}

		[Fact]
		public void TheStartCameraShowsTheWholeBackgroundHeight()
		{
			Scene.Load("start");
			// The expected half-height of the orthographic view, compared to three decimals.
			Assert.Equal(3.6f, Scene.Get<Camera>("Camera").orthographicSize, 3);
		}

		/// <summary>
		/// The object is inactive while MULTI and localization are set, so the component's Awake,
		/// deferred on inactive objects, runs with them once it is activated.
		/// </summary>
		static Words2 Add(bool multi)
		{
			var g = new GameObject("Words2");
			g.SetActive(false);
			var words = g.AddComponent<Words2>();
			words.MULTI = multi;
			words.localization = SystemLanguage.English;
			g.SetActive(true);
			return words;
		}

		[Fact]
		public void ABrokenConfigIsReportedAndStartsNoPlugin()
		{
			// The build output is copied to a fresh folder so the config can be broken without
			// touching the copy other tests run from.
			var dir = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid());
			foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*", SearchOption.AllDirectories))
			{
				var target = Path.Combine(dir, Path.GetRelativePath(AppContext.BaseDirectory, file));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			// Truncated JSON makes the project info unparsable, and deleting the build params
			// makes them missing, so each error is reported and no plugin starts.
			File.WriteAllText(Path.Combine(dir, "Resources", "ProjectInfo.json"), "{ \"availableLanguages\": [");
			File.Delete(Path.Combine(dir, "Resources", "BuildParams.json"));
			var output = Game.Run("wait 1", dir: dir);
			Assert.Contains("Invalid Project Info", output);
			Assert.Contains("Invalid Build Params", output);
			Assert.DoesNotContain("Start plugin", output);
			Directory.Delete(dir, true);
		}
	}
}

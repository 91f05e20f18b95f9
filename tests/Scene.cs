using System;
using System.IO;
using Host;
using UnityEngine;

namespace Tests
{
	/// <summary>Loads one of the host's scenes in this process, as the host does, and runs commands on it.
	/// The menu comes first, as in the game, for the music player it leaves behind.</summary>
	public static class Scene
	{
		public static void Load(string name, string prefs = null)
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs ?? Game.Prefs());
			Engine.Reset();
			Scenes.Register();
			Run("");
			var was = Console.Out;
			Console.SetOut(System.IO.TextWriter.Null);
			try { if (name != "start") Engine.LoadNow("menu"); if (name != "menu") Engine.LoadNow(name); }
			finally { Console.SetOut(was); }
			Engine.Frame();
		}

		/// <summary>Runs host commands (separated by ';') and returns what they printed.</summary>
		public static string Run(string commands)
		{
			var was = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try { foreach (var command in commands.Split(';')) Player.Run(command); }
			finally { Console.SetOut(was); }
			return output.ToString();
		}

		public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
	}
}

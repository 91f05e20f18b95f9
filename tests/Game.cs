using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Runs the host as the program runs: a process fed typed commands, its output read.</summary>
	public static class Game
	{
		public static string Run(string commands, string lang = "en_US.UTF-8", string prefs = null, string dir = null)
		{
			dir ??= AppContext.BaseDirectory;
			var info = new ProcessStartInfo("dotnet", Path.Combine(dir, "Host.dll"))
			{
				RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
			};
			info.Environment["LANG"] = lang;
			info.Environment.Remove("LC_ALL");
			info.Environment["PLAYERPREFS_PATH"] = prefs ?? Prefs();
			using var process = Process.Start(info);
			process.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
			process.StandardInput.Close();
			var output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}

		/// <summary>A fresh PlayerPrefs file path.</summary>
		public static string Prefs() => Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

		/// <summary>The value after "NAME: " in the output of show, last one printed.</summary>
		public static string Shown(string output, string name)
		{
			string found = null;
			foreach (var line in output.Split('\n'))
				if (line.StartsWith(name + ": ")) found = line.Substring(name.Length + 2).TrimEnd('\r');
			return found;
		}
	}
}

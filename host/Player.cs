using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	/// <summary>Plays the part of the Unity player: boots the build list, runs frames and takes the
	/// typed commands (click, press, release, mouse, key, wait, show, quit).</summary>
	public static class Player
	{
		public static void Boot()
		{
			Scenes.Register();
			Engine.LoadNow(0);
			Engine.Frame();
		}

		public static void Main()
		{
			Boot();
			string line;
			while (!Engine.Quit && (line = Console.ReadLine()) != null && Run(line)) { }
			PlayerPrefs.Save();
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !Engine.Quit; i--) Engine.Frame();
		}

		/// <summary>Carries out one command; false once the game should stop.</summary>
		public static bool Run(string line)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			var args = words.Skip(1).ToArray();
			switch (words[0])
			{
				case "quit": return false;
				case "click": Send(args, "OnClick", null); break;
				case "press": Send(args, "OnPress", true); break;
				case "release": Send(args, "OnPress", false); break;
				case "mouse" when args.Length == 2 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
					&& float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y):
					Input.mousePosition = new Vector3(x, y, 0); break;
				case "key" when args.Length == 1 && args[0] == "escape": Input.PressKey(KeyCode.Escape); break;
				case "wait" when args.Length == 1 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var s): Wait(s); break;
				case "show": Show(args); break;
				default: Console.WriteLine("error: unknown command: " + line); break;
			}
			return !Engine.Quit;
		}

		static void Send(string[] args, string message, object value)
		{
			var target = args.Length == 1 ? GameObject.Find(args[0]) : null;
			if (target == null) Console.WriteLine("error: no active object " + string.Join(" ", args));
			else if (!Tappable(target)) Console.WriteLine("error: no tap lands on " + args[0]);
			else target.SendMessage(message, value);
		}

		/// <summary>Whether NGUI would give the object a tap: it is shown (no zero scale up its
		/// parents), on the screen, and not under DefBlocker unless drawn above it.</summary>
		static bool Tappable(GameObject target)
		{
			for (var t = target.transform; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0) return false;
			var at = target.transform.position;
			if (Math.Abs(at.x) > Screen.width / 2f || Math.Abs(at.y) > Screen.height / 2f) return false;
			var blocker = GameObject.Find("DefBlocker")?.GetComponent<UIWidget>();
			if (blocker == null || target.GetComponent<UIWidget>()?.depth > blocker.depth) return true;
			var over = blocker.transform.position;
			return Math.Abs(at.x - over.x) >= blocker.width / 2f || Math.Abs(at.y - over.y) >= blocker.height / 2f;
		}

		static void Show(string[] names)
		{
			if (names.Length == 0)
			{
				foreach (var label in Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<UILabel>()).Where(l => l != null))
					Console.WriteLine(label.name + ": " + label.text.Replace("\n", "\\n"));
				foreach (var text in GUI.Labels) Console.WriteLine("GUI: " + text);
				return;
			}
			foreach (var name in names)
			{
				var g = Engine.Objects.FirstOrDefault(o => o.name == name);
				if (g == null) { Console.WriteLine("error: no object " + name); continue; }
				var t = g.transform;
				var line = name + ": active " + g.activeInHierarchy + ", localPosition " + t.localPosition + ", localScale " + t.localScale
					+ ", z " + t.localEulerAngles.z.ToString("0.##", CultureInfo.InvariantCulture);
				var widget = g.GetComponent<UIWidget>();
				if (widget is UISprite sprite) line += ", sprite " + sprite.spriteName;
				if (widget is UILabel label) line += ", text " + label.text.Replace("\n", "\\n");
				if (widget != null) line += ", colour " + widget.color;
				Console.WriteLine(line);
			}
		}
	}
}

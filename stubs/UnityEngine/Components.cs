// Stand-in for the Unity engine's built-in components. No device stands behind them: audio and
// animation record what they were told to play, and the 2D trigger physics works for real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>Orthographic: the screen centre maps to the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public class AudioClip : Object { }

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>The last clip given to PlayOneShot.</summary>
		public AudioClip lastOneShot;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		public bool isPlaying;
		public bool Play() { isPlaying = true; return true; }
		public bool Play(string name) { clip = name; isPlaying = true; return true; }
	}

	public class Material { public Color color = Color.white; }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class Sprite : Object
	{
		public Bounds bounds { get; }
		/// <summary>A blank sprite of the given size in world units (placeholder art).</summary>
		public Sprite(Vector2 size) { bounds = new Bounds(Vector3.zero, size); }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>2D trigger physics: every overlapping pair of colliders on active objects gets
	/// OnTriggerStay2D each frame, and OnTriggerExit2D once when it stops overlapping.</summary>
	public class Collider2D : Behaviour
	{
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal virtual Vector2[] Corners() => new Vector2[0];

		internal static void Reset() => touching.Clear();

		internal static void Step()
		{
			var all = Engine.Objects.Where(g => !g.destroyed && g.activeInHierarchy)
				.SelectMany(g => g.components).OfType<Collider2D>().Where(c => c.enabled && !c.destroyed).ToList();
			var corners = all.ToDictionary(c => c, c => c.Corners());
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (Overlap(corners[all[i]], corners[all[j]])) now.Add((all[i], all[j]));
			foreach (var (a, b) in now)
			{
				a.SendMessage("OnTriggerStay2D", b);
				b.SendMessage("OnTriggerStay2D", a);
			}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
			{
				a.SendMessage("OnTriggerExit2D", b);
				b.SendMessage("OnTriggerExit2D", a);
			}
			touching = now;
		}

		// Separating axes of two convex quads; touching edges do not overlap.
		static bool Overlap(Vector2[] p, Vector2[] q)
		{
			foreach (var poly in new[] { p, q })
				for (int i = 0; i < poly.Length; i++)
				{
					var e = poly[(i + 1) % poly.Length] - poly[i];
					var axis = new Vector2(-e.y, e.x);
					float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y);
					if (len == 0) continue;
					Func<Vector2, float> proj = v => (v.x * axis.x + v.y * axis.y) / len;
					float pMin = p.Min(proj), pMax = p.Max(proj), qMin = q.Min(proj), qMax = q.Max(proj);
					if (Math.Min(pMax, qMax) - Math.Max(pMin, qMin) <= 0.01f) return false;
				}
			return true;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;

		internal override Vector2[] Corners()
		{
			float hx = size.x / 2, hy = size.y / 2;
			return new[] { new Vector2(-hx, -hy), new Vector2(hx, -hy), new Vector2(hx, hy), new Vector2(-hx, hy) }
				.Select(v => (Vector2)transform.TransformPoint(new Vector3(center.x + v.x, center.y + v.y, 0))).ToArray();
		}
	}
}

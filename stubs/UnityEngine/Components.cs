// Stand-in for the Unity engine (not the engine itself): the components that the game's scripts
// use, on blank placeholders. Sound and particles print a line instead of playing.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		Material own;

		public Material material => own ?? (own = new Material ());
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute;
		public float volume = 1;

		public void Play () => Console.WriteLine ("sound: " + name + " plays " + clip?.name + (mute ? " (muted)" : ""));
	}

	public class ParticleSystem : Component
	{
		public void Play () => Console.WriteLine ("particles: " + name + " at " + transform.position);

		public void Stop ()
		{
		}
	}

	/// <summary>Looks along +z from z = -10; a screen point (x, y) is the world point (x, y).</summary>
	public class Camera : Component
	{
		public static Camera main { get; } = new Camera ();

		public Ray ScreenPointToRay (Vector3 position) => new Ray (new Vector3 (position.x, position.y, -10));

		public Vector3 ScreenToWorldPoint (Vector3 position) => new Vector3 (position.x, position.y, position.z - 10);
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest active object with an enabled collider whose box, centred on its position
		/// and as wide and high as its scale, holds the ray's point.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit {
				collider = Engine.objects.Where (o => o.activeInHierarchy)
					.Select (o => o.GetComponent<Collider> ())
					.Where (c => c != null && c.enabled && Holds (c.transform, ray.origin))
					.OrderBy (c => c.transform.position.z).FirstOrDefault ()
			};
			return hit.collider != null;
		}

		static bool Holds (Transform box, Vector3 point) =>
			Math.Abs (point.x - box.position.x) <= Math.Abs (box.localScale.x) / 2
			&& Math.Abs (point.y - box.position.y) <= Math.Abs (box.localScale.y) / 2
			&& box.position.z >= point.z;
	}
}

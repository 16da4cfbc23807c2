// Stand-in for DOTween (not the library itself): a small working replacement for the tweens the
// game's scripts start. A tween runs from the value it finds when it starts to its target over the
// duration, advances once a frame, ends exactly on its target and dies with its scene.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		class Tween
		{
			public float duration, elapsed;
			public Action<float> apply;
		}

		static readonly List<Tween> tweens = new List<Tween> ();

		static ShortcutExtensions ()
		{
			Engine.FrameEnd += Advance;
			Engine.SceneEnd += tweens.Clear;
		}

		static void Advance ()
		{
			foreach (var tween in tweens.ToArray ()) {
				tween.elapsed += Time.deltaTime;
				float k = tween.duration <= 0 ? 1 : Math.Min (1, tween.elapsed / tween.duration);
				tween.apply (k);
				if (k >= 1)
					tweens.Remove (tween);
			}
		}

		static void Start (float duration, Action<float> apply) => tweens.Add (new Tween { duration = duration, apply = apply });

		static Vector3 Lerp (Vector3 from, Vector3 to, float k) => k >= 1 ? to : from + (to - from) * k;

		public static void DOMove (this Transform target, Vector3 endValue, float duration)
		{
			var from = target.position;
			Start (duration, k => target.position = Lerp (from, endValue, k));
		}

		static void Slide (float from, float endValue, float duration, Action<float> set) =>
			Start (duration, k => set (k >= 1 ? endValue : from + (endValue - from) * k));

		public static void DOMoveX (this Transform target, float endValue, float duration) =>
			Slide (target.position.x, endValue, duration, x => target.position = new Vector3 (x, target.position.y, target.position.z));

		public static void DOMoveY (this Transform target, float endValue, float duration) =>
			Slide (target.position.y, endValue, duration, y => target.position = new Vector3 (target.position.x, y, target.position.z));

		public static void DOScale (this Transform target, Vector3 endValue, float duration)
		{
			var from = target.localScale;
			Start (duration, k => target.localScale = Lerp (from, endValue, k));
		}

		/// <summary>
		/// Swings the scale around its start value along punch, vibrato swings that shrink evenly to
		/// nothing; each backward swing is as large as elasticity makes it, and it ends on the start.
		/// </summary>
		public static void DOPunchScale (this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
		{
			var from = target.localScale;
			Start (duration, k => {
				int swing = Math.Min ((int)(k * vibrato), vibrato - 1);
				float size = (float)Math.Sin (Math.PI * (k * vibrato - swing)) * (vibrato - swing) / vibrato;
				target.localScale = k >= 1 ? from : from + punch * (swing % 2 == 0 ? size : -size * elasticity);
			});
		}
	}
}

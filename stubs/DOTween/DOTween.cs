// Stand-in for DOTween: the few tweens the game calls, stepped each frame by a hidden MonoBehaviour.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { OutQuad, Linear, OutQuart }
	public enum LoopType { Restart, Yoyo }
	public delegate void TweenCallback();

	public class Tween
	{
		internal static readonly List<Tween> all = new List<Tween>();
		static GameObject host;
		internal object target;
		internal float duration, elapsed;
		internal Ease ease = Ease.OutQuad;
		internal AnimationCurve curve;
		internal int loops = 1, done;
		internal LoopType loopType;
		internal bool back, begun;
		internal Action begin;
		internal Action<float> apply;
		internal TweenCallback onComplete;

		internal Tween(object target, float duration)
		{
			this.target = target; this.duration = duration;
			all.Add(this);
			if (!host) { host = new GameObject("[DOTween]"); host.AddComponent<Stepper>(); UnityEngine.Object.DontDestroyOnLoad(host); }
		}

		float Eased(float x) => curve != null ? curve.Evaluate(x) : ease == Ease.Linear ? x : ease == Ease.OutQuart ? 1 - (float)Math.Pow(1 - x, 4) : 1 - (1 - x) * (1 - x);

		internal void Step(float dt)
		{
			if (!begun) { begun = true; begin(); }
			elapsed += dt;
			while (elapsed >= duration)
			{
				if (loops != -1 && ++done >= loops) { Complete(); return; }
				elapsed -= duration;
				if (loopType == LoopType.Yoyo) back = !back;
				if (duration <= 0) break;
			}
			float x = duration > 0 ? elapsed / duration : 1f;
			apply(Eased(back ? 1 - x : x));
		}

		internal void Complete()
		{
			if (!begun) { begun = true; begin(); }
			all.Remove(this);
			apply(Eased(back ? 0f : 1f));
			onComplete?.Invoke();
		}

		class Stepper : MonoBehaviour
		{
			void Update()
			{
				foreach (var t in all.ToArray())
					if (all.Contains(t))
					{
						if (t.target is UnityEngine.Object o && !o) all.Remove(t);
						else t.Step(Time.deltaTime);
					}
			}
		}
	}

	public class Tweener : Tween
	{
		internal Tweener(object target, float duration) : base(target, duration) { }
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; t.curve = null; return t; }
		public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween { t.curve = animCurve; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}

	public static class ShortcutExtensions
	{
		static TweenerCore<T, T, O> Make<T, O>(object target, float duration, Func<T> get, Func<T, T, float, T> lerp, Action<T> set, T end) where O : struct
		{
			var t = new TweenerCore<T, T, O>(target, duration);
			T start = default(T);
			t.begin = () => start = get();
			t.apply = x => set(lerp(start, end, x));
			return t;
		}

		/// <summary>
		/// snapping is ignored in this stub, while DOTween rounds the tweened values to whole
		/// numbers when it is true.
		/// </summary>
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
			Make<Vector3, VectorOptions>(target, duration, () => target.position, (a, b, x) => a + (b - a) * x, v => target.position = v, endValue);

		public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false) =>
			Make<Vector2, VectorOptions>(target, duration, () => target.anchoredPosition, (a, b, x) => new Vector2(a.x, a.y + (endValue - a.y) * x), v => target.anchoredPosition = v, default(Vector2));

		public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, string property, float duration) =>
			Make<Color, ColorOptions>(target, duration, () => target.GetColor(property),
				(a, b, x) => new Color(a.r + (b.r - a.r) * x, a.g + (b.g - a.g) * x, a.b + (b.b - a.b) * x, a.a + (b.a - a.a) * x), c => target.SetColor(property, c), endValue);

		/// <summary>Kills the target's tweens; with complete, each first jumps to its end and calls OnComplete.</summary>
		public static int DOKill(this Transform target, bool complete = false)
		{
			var ts = Tween.all.FindAll(t => t.target == (object)target);
			foreach (var t in ts) { if (complete) t.Complete(); else Tween.all.Remove(t); }
			return ts.Count;
		}
	}
}

namespace DG.Tweening.Core
{
	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
	{
		internal TweenerCore(object target, float duration) : base(target, duration) { }
	}
}

namespace DG.Tweening.Plugins.Options
{
	public struct VectorOptions { }
	public struct ColorOptions { }
}

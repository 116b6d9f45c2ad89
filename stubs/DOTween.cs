// Stand-in for DOTween (namespaces DG.Tweening, DG.Tweening.Core): the tweens src/ starts, moving
// their target over the engine's frames, on scaled time or, with SetUpdate(true), unscaled time,
// and calling onComplete at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear }

    public class Tween
    {
        public TweenCallback onComplete;
        internal bool isIndependentUpdate;
        internal Ease ease;
        internal float duration;
        internal float elapsed;
        internal Action<float> apply;
    }

    public class Tweener : Tween { }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var start = target.position;
            return Core.TweenManager.Add(duration, t => target.position = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            var start = target.color.a;
            return Core.TweenManager.Add(duration, t =>
            {
                var c = target.color;
                c.a = start + (endValue - start) * t;
                target.color = c;
            });
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        /// <summary>
        /// The ease is only stored; Update always moves linearly, whereas DOTween shapes the motion
        /// with the chosen ease and by default is not linear.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Runs the live tweens once a frame, after the engine's coroutines.</summary>
    public static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            Engine.Tweens += Update;
        }

        internal static Tweener Add(float duration, Action<float> apply)
        {
            var t = new Tweener { duration = duration, apply = apply };
            tweens.Add(t);
            return t;
        }

        static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (var t in tweens.ToArray())
            {
                t.elapsed += t.isIndependentUpdate ? unscaledDeltaTime : deltaTime;
                float k = t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration);
                Engine.Guard(() => t.apply(k));
                if (k < 1) continue;
                tweens.Remove(t);
                if (t.onComplete != null) Engine.Guard(() => t.onComplete());
            }
        }
    }
}

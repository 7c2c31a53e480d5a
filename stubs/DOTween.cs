// Stand-in for DOTween (DG.Tweening): scale and fade tweens and sequences, moved by the engine's frames.
// A tween takes its start value when it begins; one whose target is destroyed is killed, with its sequence.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutCubic
    }

    public delegate void TweenCallback();

    public class Tween
    {
        internal UnityEngine.Object target;
        internal Func<Vector3> getter;
        internal Action<Vector3> setter;
        internal Vector3 start, end;
        internal float duration, elapsed;
        internal TweenCallback onComplete;
        bool relative, started;
        /// <summary>
        /// When it is never set, the ease stays Linear here, while DOTween's default ease is
        /// OutQuad.
        /// </summary>
        Ease ease;

        public Tween SetRelative()
        {
            relative = true;
            return this;
        }

        public Tween SetEase(Ease e)
        {
            ease = e;
            return this;
        }

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal virtual bool Killed => !target;

        /// <summary>
        /// Moves the tween on by dt; true once it is done.
        /// </summary>
        internal virtual bool Step(float dt)
        {
            if (!started)
            {
                started = true;
                start = getter();
                end = relative ? start + end : end;
            }
            elapsed = Math.Min(elapsed + dt, duration);
            float t = duration > 0 ? elapsed / duration : 1;
            if (ease == Ease.OutCubic)
            {
                t = 1 - (1 - t) * (1 - t) * (1 - t);
            }
            setter(start + (end - start) * t);
            return elapsed >= duration;
        }
    }

    public class Sequence : Tween
    {
        List<Tween> tweens = new List<Tween>();

        public Sequence Append(Tween t)
        {
            DOTween.playing.Remove(t);
            tweens.Add(t);
            return this;
        }

        internal override bool Killed => tweens.Any(t => t.Killed);

        internal override bool Step(float dt)
        {
            if (tweens.Count > 0 && tweens[0].Step(dt))
            {
                tweens.RemoveAt(0);
            }
            return tweens.Count == 0;
        }
    }

    public static class DOTween
    {
        internal static List<Tween> playing = new List<Tween>();

        public static Sequence Sequence()
        {
            return Play(new Sequence());
        }

        internal static T Play<T>(T t) where T : Tween
        {
            playing.Add(t);
            return t;
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in playing.ToList())
            {
                if (t.Killed)
                {
                    playing.Remove(t);
                }
                else if (t.Step(dt))
                {
                    playing.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Play(new Tween { target = target, getter = () => target.localScale, setter = v => target.localScale = v, end = endValue, duration = duration });
        }

        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            return DOTween.Play(new Tween
            {
                target = target,
                getter = () => new Vector3(target.color.a, 0, 0),
                setter = v => target.color = new Color(target.color.r, target.color.g, target.color.b, v.x),
                end = new Vector3(endValue, 0, 0),
                duration = duration
            });
        }
    }
}

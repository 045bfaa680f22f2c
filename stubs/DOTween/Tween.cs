// Stand-in for the tweening library (DG.Tweening): each tween moves one value from where it is to
// its end over its duration, with the engine stand-in's frame time, then runs its OnComplete once.
using System;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal readonly object target;

        private readonly float duration;

        private readonly Action<float> apply;

        private float elapsed;

        private bool done;

        private TweenCallback onComplete;

        internal Tween(object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            Host.tweens.Add(this);
        }

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal void Step(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed >= duration)
            {
                Complete();
            }
            else if (!done)
            {
                apply(elapsed / duration);
            }
        }

        internal void Complete()
        {
            if (done)
            {
                return;
            }
            done = true;
            Host.tweens.Remove(this);
            apply(1f);
            onComplete?.Invoke();
        }
    }

    public static class Shortcuts
    {
        public static Tween DOLocalMoveX(this Transform transform, float endValue, float duration)
        {
            float from = transform.localPosition.x;
            return new Tween(transform, duration, k =>
                transform.localPosition = new Vector3(Lerp(from, endValue, k), transform.localPosition.y, transform.localPosition.z));
        }

        public static Tween DOMoveX(this Transform transform, float endValue, float duration)
        {
            float from = transform.position.x;
            return new Tween(transform, duration, k =>
                transform.position = new Vector3(Lerp(from, endValue, k), transform.position.y, transform.position.z));
        }

        public static Tween DOScale(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 from = transform.localScale;
            return new Tween(transform, duration, k =>
                transform.localScale = new Vector3(Lerp(from.x, endValue.x, k), Lerp(from.y, endValue.y, k), Lerp(from.z, endValue.z, k)));
        }

        public static Tween DOFade(this CanvasGroup group, float endValue, float duration)
        {
            float from = group.alpha;
            return new Tween(group, duration, k => group.alpha = Lerp(from, endValue, k));
        }

        /// <summary>Snaps the group's running tweens to their end and runs their callbacks.</summary>
        public static void DOComplete(this CanvasGroup group)
        {
            foreach (Tween tween in Host.tweens.Where(t => ReferenceEquals(t.target, group)).ToList())
            {
                tween.Complete();
            }
        }

        /// <summary>
        /// Progress here is linear, whereas DOTween's default ease is OutQuad. Midway values
        /// therefore differ from the real library, though both end at the same value.
        /// </summary>
        private static float Lerp(float from, float to, float k)
        {
            return from + (to - from) * k;
        }
    }
}

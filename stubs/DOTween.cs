// Stand-in for the DOTween package (DG.Tweening): tweens that move their value over the frames'
// time, sequences, ids and kills, and the shortcuts on the UI graphics and transforms.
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
        OutCirc
    }

    public enum RotateMode
    {
        LocalAxisAdd
    }

    public abstract class Tween
    {
        private Action _onComplete;
        internal object Id;
        internal bool Killed;

        public Tween SetId(object id)
        {
            Id = id;
            return this;
        }

        public Tween OnComplete(Action action)
        {
            _onComplete = action;
            return this;
        }

        /// <summary>
        /// Moves the tween on by the time; true once it has completed.
        /// </summary>
        internal abstract bool Step(float deltaTime);

        internal abstract void GoToEnd();

        internal void Complete()
        {
            Killed = true;
            _onComplete?.Invoke();
        }
    }

    public class Tweener : Tween
    {
        private readonly float _duration;
        private readonly Func<Action<float>> _start;
        private Action<float> _apply;
        /// <summary>
        /// Starts Linear here, while DOTween's default ease is OutQuad.
        /// </summary>
        private Ease _ease = Ease.Linear;
        private bool _loopForever;
        private float _elapsed;

        /// <summary>
        /// The start reads the start value on the tween's first step and gives what applies a
        /// progress from 0 to 1.
        /// </summary>
        internal Tweener(float duration, Func<Action<float>> start)
        {
            _duration = duration;
            _start = start;
        }

        public Tweener SetEase(Ease ease)
        {
            _ease = ease;
            return this;
        }

        /// <summary>
        /// Only -1, looping forever from the start value, is used.
        /// </summary>
        public Tweener SetLoops(int loops)
        {
            // Any count of zero or more plays once here; DOTween repeats a positive count that
            // many times.
            _loopForever = loops < 0;
            return this;
        }

        internal override bool Step(float deltaTime)
        {
            _apply = _apply ?? _start();
            _elapsed += deltaTime;
            if (_loopForever && _duration > 0f)
            {
                _elapsed %= _duration;
            }

            var t = _duration <= 0f ? 1f : Math.Min(_elapsed / _duration, 1f);
            _apply(_ease == Ease.OutCirc ? (float) Math.Sqrt(1f - (t - 1f) * (t - 1f)) : t);
            return t >= 1f && !_loopForever;
        }

        internal override void GoToEnd()
        {
            _apply = _apply ?? _start();
            _apply(1f);
        }
    }

    public class Sequence : Tween
    {
        private readonly Queue<object> _steps = new Queue<object>();

        public Sequence Append(Tween tween)
        {
            DOTween.Tweens.Remove(tween);
            _steps.Enqueue(tween);
            return this;
        }

        public Sequence AppendCallback(Action callback)
        {
            _steps.Enqueue(callback);
            return this;
        }

        internal override bool Step(float deltaTime)
        {
            while (_steps.Count > 0)
            {
                if (_steps.Peek() is Tween tween)
                {
                    if (!tween.Step(deltaTime))
                    {
                        return false;
                    }

                    tween.Complete();
                    // Leftover time is dropped between steps, unlike DOTween, where the next tween
                    // in a sequence gets it.
                    deltaTime = 0f;
                }
                else
                {
                    ((Action) _steps.Peek())();
                }

                _steps.Dequeue();
            }

            return true;
        }

        internal override void GoToEnd()
        {
            while (!Step(float.MaxValue))
            {
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> Tweens = new List<Tween>();

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return Add(new Tweener(duration, () =>
            {
                var startValue = getter();
                return t => setter(startValue + (endValue - startValue) * t);
            }));
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        /// <summary>
        /// With complete, the tweens jump to their end and call their OnComplete first.
        /// </summary>
        public static void Kill(object id, bool complete = false)
        {
            foreach (var tween in Tweens.Where(t => Equals(t.Id, id)).ToArray())
            {
                Tweens.Remove(tween);
                tween.Killed = true;
                if (complete)
                {
                    tween.GoToEnd();
                    tween.Complete();
                }
            }
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            Tweens.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (var tween in Tweens.ToArray())
            {
                if (!tween.Killed && tween.Step(deltaTime))
                {
                    Tweens.Remove(tween);
                    tween.Complete();
                }
            }
        }

        internal static void Clear()
        {
            Tweens.Clear();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.To(() => target.color.a, a => target.color = new Color(target.color.r, target.color.g, target.color.b, a), endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            // Starts every axis from localScale.x, while DOTween tweens each axis from its own
            // current value.
            return DOTween.To(() => target.localScale.x, s => target.localScale = new Vector3(s, s, s), endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration);
        }

        /// <summary>
        /// LocalAxisAdd turns by the angles from where the transform stands.
        /// </summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return DOTween.Add(new Tweener(duration, () =>
            {
                var startValue = target.localEulerAngles;
                return t => target.localEulerAngles = startValue + endValue * t;
            }));
        }
    }
}

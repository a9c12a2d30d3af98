// Stand-in for DOTween (DG.Tweening): tweens, which run over game time and call back on each step and at the end.
using System;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public TweenCallback onComplete;
        public TweenCallback onUpdate;

        // The animated object; when it is destroyed the tween dies quietly, as in DOTween's safe mode.
        private readonly UnityEngine.Object target;
        private readonly float duration;
        private float elapsed;
        private bool started;
        internal bool active = true;
        internal bool playing = true;
        internal int loops = 1;
        internal LoopType loopType;

        protected Tween(UnityEngine.Object target, float duration)
        {
            this.target = target;
            this.duration = duration;
        }

        // Takes the start value.
        protected abstract void Startup();

        // Sets the value at the given position between start (0) and end (1).
        protected abstract void Apply(float position);

        internal void Update(float deltaTime)
        {
            if (!active || !playing)
            {
                return;
            }
            if (!ReferenceEquals(target, null) && target == null)
            {
                active = false;
                return;
            }
            try
            {
                if (!started)
                {
                    started = true;
                    Startup();
                }
                elapsed += deltaTime;
                if (loops >= 0 && elapsed >= duration * Math.Max(loops, 1))
                {
                    Complete();
                    return;
                }
                int loop = (int)(elapsed / duration);
                float position = elapsed / duration - loop;
                Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - position : position);
                onUpdate?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                active = false;
            }
        }

        // Sets the final value (a Yoyo with an even number of loops ends where it started), then calls back.
        internal void Complete()
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            active = false;
            Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1);
            onUpdate?.Invoke();
            onComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween
    {
        protected Tweener(UnityEngine.Object target, float duration) : base(target, duration)
        {
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    // Moves a value of type T1 from where its getter finds it at startup towards endValue, along evaluate.
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        private readonly DOGetter<T1> getter;
        private readonly DOSetter<T1> setter;
        private readonly T2 endValue;
        private readonly Func<T1, T2, float, T1> evaluate;
        private T1 startValue;

        internal TweenerCore(UnityEngine.Object target, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration,
            Func<T1, T2, float, T1> evaluate) : base(target, duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.evaluate = evaluate;
        }

        protected override void Startup()
        {
            startValue = getter();
        }

        protected override void Apply(float position)
        {
            setter(evaluate(startValue, endValue, position));
        }
    }

    // The hidden object's behaviour that advances the tweens on each frame of the player loop.
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}

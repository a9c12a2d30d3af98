// Stand-in for DOTween (DG.Tweening): the DOTween entry point, its registry of live tweens, and the enums and callback type.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType
    {
        Yoyo = 1
    }

    public enum Ease
    {
        OutBounce = 30
    }

    public enum PathType
    {
        Linear = 0,
        CatmullRom = 1
    }

    public enum PathMode
    {
        Full3D = 1
    }

    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenComponent component;

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Add(new TweenerCore<int, int, NoOptions>(null, getter, setter, endValue, duration,
                (start, end, t) => (int)System.Math.Round(start + (end - start) * t)));
        }

        // A new tween starts on the next update of the player loop, from the value its target has then.
        internal static T Add<T>(T tween) where T : Tween
        {
            if (component == null)
            {
                component = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                tween.Update(deltaTime);
            }
            tweens.RemoveAll(tween => !tween.active);
        }
    }
}

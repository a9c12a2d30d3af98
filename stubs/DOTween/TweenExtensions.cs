// Stand-in for DOTween (DG.Tweening): the settings and control extensions of tweens (OnComplete, SetLoops, SetEase, Kill, Pause).
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // loops -1 repeats for ever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        // Every tween here runs linearly; the ease is accepted and not applied.
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            return t;
        }
    }

    public static class TweenExtensions
    {
        // As in DOTween, a null or already dead tween is ignored. Completing first sets the end value and calls back.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active)
            {
                return;
            }
            if (complete)
            {
                t.Complete();
            }
            t.active = false;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.playing = false;
            return t;
        }
    }
}

// Stand-in for DOTween (DG.Tweening): the shortcut extensions that tween transforms and UI components.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here and in every other shortcut of this stub; in
        /// DOTween, true rounds the tweened values to whole numbers.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector(target, () => target.position, x => target.position = x, endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Vector(target, () => target.position, x => target.position = WithY(target.position, x.y), new Vector3(0, endValue, 0), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Vector(target, () => target.localPosition, x => target.localPosition = WithY(target.localPosition, x.y), new Vector3(0, endValue, 0), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Vector(target, () => target.localScale, x => target.localScale = x, endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
        {
            return Vector(target, () => target.localScale, x => target.localScale = WithX(target.localScale, x.x), new Vector3(endValue, 0, 0), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
        {
            return Vector(target, () => target.localScale, x => target.localScale = WithY(target.localScale, x.y), new Vector3(0, endValue, 0), duration);
        }

        /// <summary>
        /// Only the points and duration are used in this stub; pathType, pathMode, resolution and
        /// gizmoColor are ignored, while in DOTween PathType.CatmullRom curves the path through its
        /// points instead of joining them with straight lines.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            return DOTween.Add(new TweenerCore<Vector3, Path, PathOptions>(target, () => target.position, x => target.position = x,
                new Path(path), duration, (start, end, t) => end.GetPoint(start, t)));
        }

        // An axis tween moves only its axis: the setter writes that one component into the current value.
        private static TweenerCore<Vector3, Vector3, VectorOptions> Vector(Object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter,
            Vector3 endValue, float duration)
        {
            return DOTween.Add(new TweenerCore<Vector3, Vector3, VectorOptions>(target, getter, setter, endValue, duration,
                (start, end, t) => start + (end - start) * t));
        }

        private static Vector3 WithX(Vector3 v, float x)
        {
            return new Vector3(x, v.y, v.z);
        }

        private static Vector3 WithY(Vector3 v, float y)
        {
            return new Vector3(v.x, y, v.z);
        }
    }

    public static class ShortcutExtensions46
    {
        public static Tweener DOFade(this Text target, float endValue, float duration)
        {
            return Float(target, () => target.color.a, x => target.color = WithAlpha(target.color, x), endValue, duration);
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return Float(target, () => target.color.a, x => target.color = WithAlpha(target.color, x), endValue, duration);
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, x => target.color = x, endValue, duration);
        }

        public static Tweener DOColor(this Text target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, x => target.color = x, endValue, duration);
        }

        // Blendable: each step adds its change to the current color, so that other color changes keep their effect.
        public static Tweener DOBlendableColor(this Image target, Color endValue, float duration)
        {
            Color applied = new Color(0, 0, 0, 0);
            return ColorTo(target, () => applied, x =>
            {
                Color c = target.color;
                target.color = new Color(c.r + x.r - applied.r, c.g + x.g - applied.g, c.b + x.b - applied.b, c.a + x.a - applied.a);
                applied = x;
            }, Difference(endValue, target.color), duration);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new TweenerCore<Vector2, Vector2, VectorOptions>(target, () => target.sizeDelta, x => target.sizeDelta = x,
                endValue, duration, (start, end, t) => start + (end - start) * t));
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue, duration);
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.value, x => target.value = x, endValue, duration);
        }

        public static Tweener DOHorizontalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.horizontalNormalizedPosition, x => target.horizontalNormalizedPosition = x, endValue, duration);
        }

        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.verticalNormalizedPosition, x => target.verticalNormalizedPosition = x, endValue, duration);
        }

        private static Tweener Float(Object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return DOTween.Add(new TweenerCore<float, float, NoOptions>(target, getter, setter, endValue, duration,
                (start, end, t) => start + (end - start) * t));
        }

        private static Tweener ColorTo(Object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return DOTween.Add(new TweenerCore<Color, Color, NoOptions>(target, getter, setter, endValue, duration,
                (start, end, t) => new Color(start.r + (end.r - start.r) * t, start.g + (end.g - start.g) * t,
                    start.b + (end.b - start.b) * t, start.a + (end.a - start.a) * t)));
        }

        private static Color Difference(Color a, Color b)
        {
            return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a);
        }

        private static Color WithAlpha(Color c, float a)
        {
            return new Color(c.r, c.g, c.b, a);
        }
    }
}

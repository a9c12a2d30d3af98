// Stand-in for the Unity engine (UnityEngine): the UI types of the core module: Canvas, RectTransformUtility, ICanvasRaycastFilter, UIVertex and TextAnchor.
namespace UnityEngine
{
    /// <summary>
    /// Empty in this stub; Unity's Canvas carries settings such as renderMode, scaleFactor and
    /// sortingOrder.
    /// </summary>
    public class Canvas : Behaviour
    {
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    /// <summary>
    /// Only the colour is kept here; Unity's UIVertex also has position, normal, tangent and uv
    /// channels.
    /// </summary>
    public struct UIVertex
    {
        public Color32 color;
    }

    /// <summary>
    /// Only two of Unity's nine anchors are defined here, with the same values as in Unity.
    /// </summary>
    public enum TextAnchor
    {
        MiddleLeft = 3,
        MiddleCenter = 4
    }

    // A null camera means a screen-space overlay canvas, where world x and y are screen pixels.
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null)
            {
                return new Vector2(worldPoint.x, worldPoint.y);
            }
            return cam.WorldToScreenPoint(worldPoint);
        }

        // Where the ray through the screen point meets the rectangle's plane.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            Vector3 origin = new Vector3(screenPoint.x, screenPoint.y, -100f);
            Vector3 direction = Vector3.forward;
            if (cam != null)
            {
                Ray ray = cam.ScreenPointToRay(screenPoint);
                origin = ray.origin;
                direction = ray.direction;
            }
            Vector3 normal = rect.rotation * Vector3.forward;
            float denominator = Vector3.Dot(normal, direction);
            if (Mathf.Abs(denominator) < 1e-6f)
            {
                return false;
            }
            float distance = Vector3.Dot(normal, rect.position - origin) / denominator;
            if (distance < 0f)
            {
                return false;
            }
            worldPoint = origin + direction * distance;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 worldPoint;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out worldPoint))
            {
                return false;
            }
            localPoint = rect.InverseTransformPoint(worldPoint);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 localPoint;
            if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out localPoint))
            {
                return false;
            }
            Rect r = rect.rect;
            return localPoint.x >= r.xMin && localPoint.x < r.xMax && localPoint.y >= r.yMin && localPoint.y < r.yMax;
        }
    }
}

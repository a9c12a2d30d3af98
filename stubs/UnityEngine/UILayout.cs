// Stand-in for the Unity engine (UnityEngine.UI): ScrollRect, the layout groups, Mask and GraphicRaycaster. They keep their settings and lay out nothing.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType
        {
            Unrestricted = 0,
            Elastic = 1
        }

        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private RectTransform m_Viewport;
        private RectTransform m_Content;
        private Vector2 m_NormalizedPosition;

        // Unset, they are the children of Unity's default scroll view: Viewport, and Content inside it.
        public RectTransform viewport
        {
            get { return m_Viewport ?? (m_Viewport = transform.Find("Viewport") as RectTransform); }
        }

        public RectTransform content
        {
            get { return m_Content ?? (m_Content = viewport?.Find("Content") as RectTransform); }
        }

        public bool vertical { get; set; } = true;

        public MovementType movementType { get; set; } = MovementType.Elastic;

        // Nothing is dragged, so the content is always at rest.
        public Vector2 velocity => Vector2.zero;

        public ScrollRectEvent onValueChanged { get; } = new ScrollRectEvent();

        private bool m_Moved;

        // Moving the content is reported to the listeners in LateUpdate, as Unity's ScrollRect does.
        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                if (value == m_NormalizedPosition)
                {
                    return;
                }
                m_NormalizedPosition = value;
                m_Moved = true;
            }
        }

        void LateUpdate()
        {
            if (m_Moved)
            {
                m_Moved = false;
                onValueChanged.Invoke(m_NormalizedPosition);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
        }
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; } = new RectOffset();
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);

        public Vector2 spacing { get; } = Vector2.zero;

        public int constraintCount { get; } = 2;
    }

    public class Mask : UIBehaviour
    {
    }

    public class GraphicRaycaster : UIBehaviour
    {
        // Nothing is drawn, so no graphic lies under any pointer.
        public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
        }
    }
}

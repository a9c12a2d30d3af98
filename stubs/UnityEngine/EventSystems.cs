// Stand-in for the Unity engine (UnityEngine.EventSystems): the event system, pointer event data, EventTrigger and the handler interfaces.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return enabled && gameObject.activeInHierarchy;
        }
    }

    public class EventSystem : UIBehaviour
    {
        private static EventSystem s_Current;

        // Made on first use, as the boot scene's EventSystem object would be.
        public static EventSystem current
        {
            get
            {
                if (s_Current == null)
                {
                    s_Current = new GameObject("EventSystem").AddComponent<EventSystem>();
                }
                return s_Current;
            }
        }

        // Nothing is drawn, so no graphic lies under any pointer.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
        }

        /// <summary>
        /// Always false here, while Unity reports whether that pointer is over an object its
        /// raycasters hit.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }
    }

    public struct RaycastResult
    {
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system is dropped; Unity's BaseEventData keeps it and reads and sets
        /// selectedObject through it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem)
        {
        }

        // The object the pointer pressed, as the event system selects it.
        public GameObject selectedObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }

        // Movement since the previous event of the same pointer.
        public Vector2 delta { get; set; }
    }

    /// <summary>
    /// Unity also has Up = 1.
    /// </summary>
    public enum MoveDirection
    {
        Left = 0,
        Right = 2,
        Down = 3,
        None = 4
    }

    public enum EventTriggerType
    {
        PointerDown = 2,
        PointerUp = 3,
        Drag = 5,
        BeginDrag = 13,
        EndDrag = 14
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    /// <summary>
    /// Unity's EventTrigger also takes click, enter, exit, scroll and other events; this one only
    /// takes press, release and dragging.
    /// </summary>
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers { get; } = new List<Entry>();

        private void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry entry in triggers.ToArray())
            {
                if (entry.eventID == id)
                {
                    entry.callback.Invoke(eventData);
                }
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            Execute(EventTriggerType.PointerDown, eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            Execute(EventTriggerType.PointerUp, eventData);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            Execute(EventTriggerType.BeginDrag, eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            Execute(EventTriggerType.Drag, eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Execute(EventTriggerType.EndDrag, eventData);
        }
    }
}

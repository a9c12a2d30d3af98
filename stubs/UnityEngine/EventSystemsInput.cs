// Stand-in for the Unity engine (UnityEngine.EventSystems): the input module's delivery of pointer and keyboard input to an object, for the console start.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public static class UIInput
    {
        // One pointer, like one finger: press, drags and release share its event data.
        private static PointerEventData pointer;

        public static void PointerDown(GameObject target, Vector2 position)
        {
            pointer = new PointerEventData(EventSystem.current) { position = position, selectedObject = target };
            Execute<IPointerDownHandler>(target, handler => handler.OnPointerDown(pointer));
        }

        public static void PointerUp(GameObject target, Vector2 position)
        {
            MoveTo(position);
            Execute<IPointerUpHandler>(target, handler => handler.OnPointerUp(pointer));
        }

        // A tap on the object's screen point: press, release, then click.
        public static void Click(GameObject target)
        {
            Vector2 position = RectTransformUtility.WorldToScreenPoint(null, target.transform.position);
            PointerDown(target, position);
            PointerUp(target, position);
            Execute<IPointerClickHandler>(target, handler => handler.OnPointerClick(pointer));
        }

        public static void BeginDrag(GameObject target, Vector2 position)
        {
            MoveTo(position);
            Execute<IBeginDragHandler>(target, handler => handler.OnBeginDrag(pointer));
        }

        public static void Drag(GameObject target, Vector2 position)
        {
            MoveTo(position);
            Execute<IDragHandler>(target, handler => handler.OnDrag(pointer));
        }

        public static void EndDrag(GameObject target, Vector2 position)
        {
            MoveTo(position);
            Execute<IEndDragHandler>(target, handler => handler.OnEndDrag(pointer));
        }

        // Typing into an InputField replaces its text, then ends the edit.
        public static void Type(GameObject target, string text)
        {
            target.GetComponent<InputField>().Type(text);
        }

        private static void MoveTo(Vector2 position)
        {
            if (pointer == null)
            {
                pointer = new PointerEventData(EventSystem.current) { position = position };
            }
            pointer.delta = position - pointer.position;
            pointer.position = position;
        }

        // As Unity's ExecuteEvents.ExecuteHierarchy: the nearest object, from the target up, that has an
        // active handler gets the event on all its handlers. A handler's exception is logged, not thrown.
        private static void Execute<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                var handlers = new List<T>();
                foreach (Component component in t.gameObject.components)
                {
                    if (component is T handler && (!(component is Behaviour behaviour) || behaviour.enabled && t.gameObject.activeInHierarchy))
                    {
                        handlers.Add(handler);
                    }
                }
                if (handlers.Count == 0)
                {
                    continue;
                }
                foreach (T handler in handlers)
                {
                    try
                    {
                        call(handler);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                }
                return;
            }
        }
    }
}

/*
 * Relays Unity's end-drag and pointer-up callbacks to the single OnEndDragEvent, passing the event
 * data through; with no subscribers both callbacks do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EndDragCallBack : MonoBehaviour, IPointerUpHandler, IEndDragHandler
{
    public event System.Action<PointerEventData> OnEndDragEvent;

    public void OnEndDrag(PointerEventData data)
    {
        if (OnEndDragEvent != null)
        {
            OnEndDragEvent(data);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnEndDragEvent != null)
        {
            OnEndDragEvent(eventData);
        }
    }
}

/*
 * Turns EventSystem drag and drop calls on this object into C# events that other code can
 * subscribe to. Each event fires only when it has subscribers and the event data is not null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragAgent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler,IDropHandler
{
    public delegate void OnBeginDragHandler_CallBack(PointerEventData eventData);
    public delegate void OnDragHandler_CallBack(PointerEventData eventData);
    public delegate void OnEndDragHandler_CallBack(PointerEventData eventData);
    public delegate void OnDropHandler_CallBack(PointerEventData eventData);

    public event OnBeginDragHandler_CallBack onBeginDragHandler = null;
    public event OnDragHandler_CallBack onDragHandler = null;
    public event OnEndDragHandler_CallBack onEndDragHandler = null;
    public event OnDropHandler_CallBack onDropHandle = null;

    /// <summary>
    /// These calls arrive only when the EventSystem's raycasts hit this object.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDragHandler != null && null != eventData)
            onBeginDragHandler(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDragHandler != null && null != eventData)
            onDragHandler(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    { 
        if (onEndDragHandler != null && null != eventData)
            onEndDragHandler(eventData);
    }

    /// <summary>
    /// Called on this object when a drag ends with the pointer over it, so the drag may belong to
    /// another object.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        if (onDropHandle != null && null != eventData)
            onDropHandle(eventData); 
    }
}

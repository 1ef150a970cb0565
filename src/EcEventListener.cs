/*
 * Routes UI event-system callbacks to plain delegate fields, so code can subscribe to a
 * GameObject's pointer, selection and drag events without writing its own handler class.
 * getInstance reuses or adds the component on a GameObject, and callers then assign or chain
 * delegates. Each overridden EventTrigger handler calls its delegate with the GameObject and the
 * event data when one is set. ClearListener drops every subscription at once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EcEventListener : EventTrigger
{
    /// <summary>
    /// Pointer and selection callbacks share this signature. The drag callbacks below get
    /// PointerEventData, which carries position and delta.
    /// </summary>
    public delegate void EcEventListenerDelegate(GameObject go, BaseEventData eventData);
    public delegate void EcDragEventListenerDelegate(GameObject go, PointerEventData eventData);

    /// <summary>
    /// These are public fields: assigning with = replaces earlier subscribers, and += chains them.
    /// </summary>
    public EcEventListenerDelegate onClick;
    public EcEventListenerDelegate onDown;
    public EcEventListenerDelegate onEnter;
    public EcEventListenerDelegate onExit;
    public EcEventListenerDelegate onUp;
    public EcEventListenerDelegate onSelect;
    public EcEventListenerDelegate onUpdateSelect;

    public EcDragEventListenerDelegate onDrag;
    public EcDragEventListenerDelegate onBeginDrag;
    public EcDragEventListenerDelegate onEndDrag;

    /// <summary>
    /// Calling this more than once on the same object returns the same component, so all callers
    /// share one set of delegate fields.
    /// </summary>
    public static EcEventListener getInstance(GameObject go)
    {
        EcEventListener listener = go.GetComponent<EcEventListener>();
        // Uses Unity's object-to-bool conversion, which also treats a destroyed component as
        // missing.
        if (!listener)
        {
            listener = go.AddComponent<EcEventListener>();
        }

        return listener;
    }

    /// <summary>
    /// Unsubscribes all ten delegates; the component itself stays on the GameObject.
    /// </summary>
    public void ClearListener()
    {
        onClick = null;
        onDown = null;
        onEnter = null;
        onExit = null;
        onUp = null;
        onSelect = null;
        onUpdateSelect = null;
        onDrag = null;
        onBeginDrag = null;
        onEndDrag = null;
    }

    #region IPointerClickHandler
    /// <summary>
    /// None of the overrides call the base EventTrigger method. Only these delegates run for the
    /// events handled here, not trigger entries set up in the Inspector. Click handlers get the
    /// PointerEventData typed as BaseEventData and can cast it back.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (this.onClick != null)
        {
            this.onClick(this.gameObject, eventData);
        }
    }
    #endregion
    #region IPointerDownHandler
    public override void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(this.gameObject, eventData);
        }
    }
    #endregion
    #region IPointerEnterHandler
    public override void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
        {
            onEnter(this.gameObject, eventData);
        }
    }
    #endregion
    #region IPointerExitHandler
    public override void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null)
        {
            onExit(this.gameObject, eventData);
        }
    }
    #endregion
    #region IPointerUpHandler
    public override void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null)
        {
            onUp(this.gameObject, eventData);
        }
    }
    #endregion
    #region ISelectHandler
    public override void OnSelect(BaseEventData eventData)
    {
        if (onSelect != null)
        {
            onSelect(this.gameObject, eventData);
        }
    }
    #endregion
    #region IUpdateSelectedHandler
    /// <summary>
    /// The event system sends this every frame while this object is the selected one, so
    /// onUpdateSelect runs per frame during selection.
    /// </summary>
    public override void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelect != null)
        {
            onUpdateSelect(this.gameObject, eventData);
        }
    }
    #endregion
    #region IDragHandler
    /// <summary>
    /// Drag events arrive in the order begin, drag on each move, end, and each goes to its own
    /// delegate.
    /// </summary>
    public override void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(this.gameObject, eventData);
        }
    }
    #endregion
    #region IBeginDragHandler
    public override void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(this.gameObject, eventData);
        }
    }
    #endregion
    #region IEndDragHandler
    public override void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(this.gameObject, eventData);
        }
    }
    #endregion
}

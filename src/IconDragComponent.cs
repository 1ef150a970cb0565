/*
 * Lets a UI element be dragged by creating a temporary "dragIcon" object that follows the pointer,
 * and notifies Lua functions and C# delegates along the way. OnBeginDrag calls the begin hook,
 * creates and parents the icon, and fills it with either a clone of this object (objMode) or an
 * Image showing the same sprite. OnDrag keeps the icon on the pointer in the plane of the Canvas
 * found at begin. OnEndDrag reports the drop target and destroys the icon, as OnDisable also does.
 * The parameter from SetDragCallBackParam goes to every Lua hook and to onStartDragCS.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Spine.Unity;

public class IconDragComponent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private GameObject m_dragingIcon;
    private RectTransform m_dragingPanel;
    private LuaFunction dragBeginCallback;          // 开始拖动的回调
    private LuaFunction dragSetParentCallback;      // 拖动网格设置父节点的回调
    private LuaFunction dragingCallback;            // 拖动中的回调
    private LuaFunction dragEndCallback;            // 拖动结束的回调
    public System.Action<PointerEventData, string> onEndDragCS;
    public System.Action<Transform, object> onStartDragCS;
    public System.Action<Transform> setParentCS;            // 设置需要绑定的父节点
    private object dragCallBackParam;               // 回调函数的参数

    public bool objMode = false;

    /// <summary>
    /// Each setter disposes the LuaFunction it replaces before storing the new one; passing null
    /// just clears the hook.
    /// </summary>
    public void SetDragBeginCallback(LuaFunction callback)
    {
        if (dragBeginCallback != null)
        {
            dragBeginCallback.Dispose();
        }

        dragBeginCallback = callback;
    }

    public void SetSetParentCallback(LuaFunction callback)
    {
        if (dragSetParentCallback != null)
        {
            dragSetParentCallback.Dispose();
        }

        dragSetParentCallback = callback;
    }

    public void SetDragingCallback(LuaFunction callback)
    {
        if (dragingCallback != null)
        {
            dragingCallback.Dispose();
        }

        dragingCallback = callback;
    }

    public void SetEndDragCallback(LuaFunction callback)
    {
        if (dragEndCallback != null)
        {
            dragEndCallback.Dispose();
        }

        dragEndCallback = callback;
    }

    public void SetDragCallBackParam(object param)
    {
        this.dragCallBackParam = param;
    }

    /// <summary>
    /// Destroys an icon left over when the object is disabled in the middle of a drag.
    /// </summary>
    void OnDisable()
    {
        if (m_dragingIcon != null)
        {
            Destroy(m_dragingIcon);
        }
    }

    #region 拖拽接口

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (dragBeginCallback != null)
        {
            // 通知回调开始拖动卡牌
            dragBeginCallback.Call(this, this.dragCallBackParam);
        }

        m_dragingIcon = new GameObject();

        // Parenting goes to the Lua callback first, then to setParentCS, and otherwise to this
        // object's own parent without keeping world position.
        if (dragSetParentCallback != null)
        {
            dragSetParentCallback.Call(this, m_dragingIcon.transform, this.dragCallBackParam);
        }
        else if (setParentCS != null)
        {
            setParentCS(m_dragingIcon.transform);
        }
        else
        {
            m_dragingIcon.transform.SetParent(gameObject.transform.parent, false);
        }

        m_dragingIcon.name = "dragIcon";
        m_dragingIcon.AddComponent<RectTransform>().sizeDelta = gameObject.GetComponent<RectTransform>().sizeDelta;

        GameObject dragObj = null;
        if (objMode)
        {
            // The clone copies this whole object, this component included; only its root
            // SkeletonGraphic stops taking raycasts.
            dragObj = GameObject.Instantiate(gameObject);
            dragObj.transform.SetParent(m_dragingIcon.transform);
            dragObj.transform.localScale = Vector3.one;
            dragObj.transform.localPosition = Vector3.zero;

            SkeletonGraphic graph = dragObj.GetComponent<SkeletonGraphic>();
            if (graph != null)
            {
                graph.raycastTarget = false;
            }
        }
        else
        {
            m_dragingIcon.AddComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            // With raycasts off, the pointer at release reports what lies under the icon rather
            // than the icon itself.
            m_dragingIcon.GetComponent<Image>().raycastTarget = false;
            dragObj = m_dragingIcon;
        }

        // Copies the local position, which matches the source on screen only when the icon shares
        // its parent.
        m_dragingIcon.transform.localPosition = gameObject.transform.localPosition;

        // A Canvas must exist on this object or an ancestor; without one, canvas is null and the
        // next line throws.
        var canvas = FindInParents<Canvas>(gameObject);
        m_dragingPanel = canvas.transform as RectTransform;
        if (onStartDragCS != null)
        {
            onStartDragCS(dragObj.transform, dragCallBackParam);
        }
    }

    public void OnDrag(PointerEventData data)
    {
        // The Lua hook runs before the move below, so it sees where the icon was placed on the
        // previous drag event.
        if (dragingCallback != null)
        {
            // 通知回调拖动中
            dragingCallback.Call(this, m_dragingIcon.transform, this.dragCallBackParam);
        }

        if (m_dragingIcon != null)
        {
            RectTransform rt = m_dragingIcon.GetComponent<RectTransform>();
            Vector3 globalMousePos;
            // Projects the screen point onto the Canvas plane with the press camera; when that
            // fails, the icon keeps its place.
            if (
                RectTransformUtility.ScreenPointToWorldPointInRectangle(m_dragingPanel, data.position,
                    data.pressEventCamera, out globalMousePos))
            {
                rt.position = globalMousePos;
                rt.rotation = m_dragingPanel.rotation;
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (dragEndCallback != null)
        {
            // pointerEnter is whatever the pointer is over at release; null is passed when it is
            // over nothing.
            Transform dropTarget = null;
            if (eventData.pointerEnter != null)
            {
                dropTarget = eventData.pointerEnter.transform;
            }

            // 通知回调放置卡牌
            dragEndCallback.Call(this, dropTarget, this.dragCallBackParam);
        }

        if (onEndDragCS != null)
        {
            onEndDragCS(eventData, gameObject.name);
        }

        if (m_dragingIcon != null)
        {
            Destroy(m_dragingIcon);
        }
    }

    /// <summary>
    /// Checks go itself, then each ancestor upward, and returns the first T found or null.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }

        var comp = go.GetComponent<T>();

        if (comp != null)
        {
            return comp;
        }

        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }

        return comp;
    }

    #endregion
}

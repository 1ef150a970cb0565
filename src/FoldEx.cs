/*
 * Lays out the active children of a horizontal ScrollRect's content as one row of cards, and folds
 * them together at the edges once there are at least nScrollNum of them. Awake caches the
 * content's current children and an edge width, and reruns UpdateView on every scroll change.
 * AddItem and DeleteItem only edit the cached list, so UpdateView must follow them. UpdateView
 * sizes the content, places each card, fades its texts by how much it is covered, reorders
 * siblings and finally raises onValueChanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

[RequireComponent(typeof(ScrollRect))]
public class FoldEx : MonoBehaviour
{
    public enum Pivot
    {
        Left,
        Mid,
        Right,
    }

    public ScrollRect scrollRect;

    /// <summary>
    /// 卡牌的宽度
    /// </summary>
    public float fGridSize = 80f;

    /// <summary>
    /// 固定间距
    /// </summary>
    public float fFixSpace = -8f;

    /// <summary>
    /// 滚动间距
    /// </summary>
    public float fScrollSpace = 2f;

    /// <summary>
    /// 伸缩间距
    /// </summary>
    public float fFoldSpace = 16f;

    /// <summary>
    /// 单排数量
    /// </summary>
    public int nScrollNum = 7;

    /// <summary>
    /// 重叠参数
    /// </summary>
    public float fFold = 0.05f;

    /// <summary>
    /// 锚点位置
    /// </summary>
    public Pivot ePivot = Pivot.Right;

    private UnityEvent m_event = new();

    /// <summary>
    /// 缓存数据
    /// </summary>
    private RectTransform m_rtScrollRect;

    /// <summary>
    /// 边界宽度
    /// </summary>
    private float m_fEdge = 415f;

    /// <summary>
    /// Span of the last layout: from the first to the last active card, plus one card width.
    /// </summary>
    private float m_fLastAllDis;

    /// <summary>
    /// 是否进行排序
    /// </summary>
    private bool m_isSort = true;

    private List<RectTransform> m_listChild = new List<RectTransform>();

    private List<RectTransform> m_listActive = new List<RectTransform>();
    private List<float> m_listPosX = new List<float>();

    private void Awake()
    {
        scrollRect = gameObject.GetComponent<ScrollRect>();
        m_rtScrollRect = scrollRect.GetComponent<RectTransform>();
        // Read only once, so later resizes are not seen; a 495-wide rect with 80-wide cards gives
        // the default 415.
        m_fEdge = m_rtScrollRect.rect.width - fGridSize;

        foreach (Transform child in scrollRect.content)
        {
            var childItem = child.GetComponent<RectTransform>();
            m_listChild.Add(childItem);
        }

        scrollRect.onValueChanged.AddListener(UpdateItems);
    }

    private void UpdateItems(Vector2 v)
    {
        UpdateView();
    }

    public UnityEvent onValueChanged
    {
        get { return m_event; }
    }

    /// <summary>
    /// 更新位置到原点
    /// </summary>
    public void ResetPosition()
    {
        if (scrollRect == null)
        {
            return;
        }

        // 0 is the left end of the scroll range and 1, in SetMaxPosition, the right; a change
        // raises scrollRect.onValueChanged and so reruns UpdateView.
        scrollRect.horizontalNormalizedPosition = 0;
    }

    public void SetMaxPosition()
    {
        if (scrollRect == null)
        {
            return;
        }

        scrollRect.horizontalNormalizedPosition = 1;
    }

    public float GetTotalSize()
    {
        return m_fLastAllDis;
    }

    public void AddItem(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        var item = obj.GetComponent<RectTransform>();

        // Inserted at index 0, so the new item becomes the leftmost card; duplicates are not
        // checked.
        m_listChild.Insert(0, item);
    }

    public void DeleteItem(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        var item = obj.GetComponent<RectTransform>();

        if (m_listChild.Contains(item))
        {
            m_listChild.Remove(item);
        }
    }

    /// <summary>
    /// Returns the world position of the active child with the smallest world x, keeping the
    /// earlier one on ties, or zero if none is active.
    /// </summary>
    public Vector3 GetMostLeftPosition()
    {
        if (m_listChild.Count == 0)
        {
            return Vector3.zero;
        }

        Vector3 pos = Vector3.zero;
        bool isFirst = true;
        for (int i = 0; i < m_listChild.Count; i++)
        {
            var item = m_listChild[i];

            if (item.gameObject.activeSelf)
            {
                Vector3 p = item.transform.position;
                if (isFirst)
                {
                    pos = p;
                    isFirst = false;
                }
                else if (pos.x > p.x)
                {
                    pos = p;
                }
            }
        }

        return pos;
    }

    /// <summary>
    /// 更新位置
    /// </summary>
    public void UpdateView()
    {
        if (scrollRect == null || scrollRect.content == null)
        {
            return;
        }

        int nCount = m_listChild.Count;
        if (nCount == 0)
        {
            return;
        }

        m_listPosX.Clear();
        m_listActive.Clear();

        Vector3 contentPos = scrollRect.content.anchoredPosition3D;

        for (int i = 0; i < nCount; i++)
        {
            var item = m_listChild[i];

            if (item.gameObject.activeSelf)
            {
                m_listActive.Add(item);
            }
        }

        nCount = m_listActive.Count;

        // Below nScrollNum cards the fixed gap is used, so with defaults 3 cards span 3*80 +
        // 2*(-8) = 224; from nScrollNum on, the scroll gap is used and the fold is subtracted, so
        // 8 cards give 8*80 + 7*2 - 2*16*2 = 590.
        float gridSpace = nCount >= nScrollNum ? fScrollSpace : fFixSpace;
        float allDis = nCount * fGridSize + (nCount - 1) * gridSpace;
        if (nCount >= nScrollNum)
        {
            allDis -= (nCount - nScrollNum + 1) * fFoldSpace * 2;
        }

        var sizeDelta = scrollRect.content.sizeDelta;
        sizeDelta.x = allDis;
        scrollRect.content.sizeDelta = sizeDelta;


        for (int i = 0; i < nCount; i++)
        {
            // Centres the row on x = 0 with a step of card width plus gap; for 3 cards the step is
            // 72, giving -72, 0 and 72.
            float xx = (nCount * -0.5f + 0.5f + i) * (fGridSize + gridSpace);
            if (nCount >= nScrollNum)
            {
                // The clamp works in viewport terms by adding the content offset and removing it
                // again, so cards scrolled past an edge pile up there fFoldSpace apart; with
                // defaults and 8 cards the limits are -239.5 for the first and 239.5 for the last,
                // each inner card 16 further in.
                xx = contentPos.x + xx;

                float edgeLeft =  - m_fEdge * 0.5f - (nCount - nScrollNum + 1) * fFoldSpace;
                float edgeRight = m_fEdge * 0.5f + (nCount - nScrollNum + 1) * fFoldSpace;

                float minX = edgeLeft + i * fFoldSpace;
                float maxX = edgeRight - (nCount - 1 - i) * fFoldSpace;

                xx = Mathf.Clamp(xx, minX, maxX);

                xx = xx - contentPos.x;
            }

            m_listPosX.Add(xx);
        }

        if (m_listPosX.Count >= 1)
        {
            // Measured again from the real positions so folded cards count at their clamped
            // spacing; for 3 cards this is 144 + 80 = 224.
            allDis = Mathf.Abs(m_listPosX[0] - m_listPosX[m_listPosX.Count - 1]) + fGridSize;
        }

        m_fLastAllDis = allDis;

        if (ePivot == Pivot.Right)
        {
            // 不超过Edge的一半，往右边靠
            for (int i = 0; i < m_listPosX.Count; i++)
            {
                if (allDis < m_fEdge)
                {
                    // Both branches add (m_fEdge - allDis) * 0.5; for the 3-card row the shift is
                    // 95.5, moving the last centre from 72 to 167.5 and its right edge to m_fEdge
                    // / 2.
                    m_listPosX[i] = m_listPosX[i] + (m_fEdge - allDis) * 0.5f;
                }
                else
                {
                    m_listPosX[i] = m_listPosX[i] - (allDis - m_fEdge) * 0.5f;
                }
            }
        }


        for (int i = 0; i < nCount; i++)
        {
            // 应用卡牌位置
            RectTransform item = m_listActive[i];

            var pos = item.localPosition;
            pos.x = m_listPosX[i];
            item.localPosition = pos;

            // Every text is set back to full opacity first, so a card that is no longer covered
            // shows fully again.
            var txt = m_listActive[i].gameObject.GetComponentsInChildren<Text>();
            for (int j = 0; j < txt.Length; j++)
            {
                var color = txt[j].color;
                color.a = 1;
                txt[j].color = color;
            }
        }

        int halfCount = nCount / 2;
        for (int i = 0; i < halfCount; i++)
        {
            int nLast = i + 1;
            if (nLast < nCount)
            {
                // The left half fades by the gap to its right neighbour, cubed: a gap of 16 with
                // 80-wide cards gives 0.4, then 0.064, and a gap of 40 or more leaves full
                // opacity.
                float f = Mathf.Abs(m_listPosX[i] - m_listPosX[nLast]) * 2 / fGridSize;
                f = Mathf.Clamp(f, 0, 1);

                f = f * f * f;

                var txt = m_listActive[i].gameObject.GetComponentsInChildren<Text>();
                for (int j = 0; j < txt.Length; j++)
                {
                    var color = txt[j].color;
                    color.a = f;
                    txt[j].color = color;
                }
            }
        }

        // The right half, including the middle card when the count is odd, uses the gap to its
        // left neighbour; a single card keeps full opacity.
        for (int i = nCount - 1; i >= halfCount; i--)
        {
            var nLast = i - 1;
            if (nLast >= 0)
            {
                float f = Mathf.Abs(m_listPosX[i] - m_listPosX[nLast]) * 2 / fGridSize;
                f = Mathf.Clamp(f, 0, 1);
                f = f * f * f;

                var txt = m_listActive[i].gameObject.GetComponentsInChildren<Text>();
                for (int j = 0; j < txt.Length; j++)
                {
                    var color = txt[j].color;
                    color.a = f;
                    txt[j].color = color;
                }
            }
        }

        //调整深度
        if (m_isSort)
        {
            // dividingLine is the first card whose x plus the content offset is positive, or
            // nCount if none is. Indices rise toward it from the left and fall after it, so cards
            // nearest the centre are drawn last and sit on top.
            int dividingLine = nCount;
            for (int i = 0; i < nCount; i++)
            {
                if (m_listPosX[i] + contentPos.x > 0)
                {
                    dividingLine = i;
                    break;
                }
            }

            for (int i = 0; i < nCount; i++)
            {
                int index = i < dividingLine ? i : nCount - 1 - (i - dividingLine);
                m_listActive[i].SetSiblingIndex(index);
            }
        }


        if (m_event != null)
        {
            m_event.Invoke();
        }
    }
}

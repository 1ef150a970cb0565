/*
 * Plain holder for one snapshot of input: time, mouse edges, position and scroll, touch count, and
 * submit/cancel flags.
 */
using UnityEngine;

/// <summary>
/// 输入数据
/// </summary>
public class CInputData
{
    public float fTime;

    public bool bMouseButtonDown;
    public bool bMouseButtonUp;
    public Vector2   vMousePosition;
    public Vector2   vMouseScrollDelta;

    public int nTouchCount;

    public bool bSubmit;
    public bool bCancel;

    /// <summary>
    /// Zeroes or falses every field so the instance can be reused.
    /// </summary>
    public void Clear()
    {
        fTime = 0;
        bMouseButtonDown = false;
        bMouseButtonUp  = false;
        vMousePosition = Vector2.zero;
        vMouseScrollDelta = Vector2.zero;
        nTouchCount = 0;
        bSubmit = false;
        bCancel = false;
    }
}

/*
 * Extends Mask with a click event, expand settings and a private raycast flag.
 */
using UnityEngine.UI;
using UnityEngine.Events;

public class MaskCanvas: Mask
{
    public UnityEvent clickEvent = new UnityEvent();

    public bool isExpand = true;

    public float expandSize = 100;

    private bool m_isRayCast = false;
}

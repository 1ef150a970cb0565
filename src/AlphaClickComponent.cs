/*
 * Filters UI raycasts on an Image by per-pixel alpha bytes of its sprite's texture, so clicks on
 * pixels below value pass through. The bytes come from UpdateAlphaDatas, called at Start when
 * isUpdateWhenStart is set or later by hand; until then every hit on a sprite counts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Image))]
public class AlphaClickComponent : MonoBehaviour , ICanvasRaycastFilter
{
    public bool isUpdateWhenStart = false;

    /// <summary>
    /// 必須要 0 - 255;
    /// </summary>
    public int value = 16;

    private Image m_image;

    private byte[] m_alphaDatas;


    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        if(m_image == null)
        {
            return false;
        }

        if(m_image.sprite == null||m_image.sprite.texture == null)
        {
            return true;
        }

        // A threshold of zero or less accepts every point, and one above 255 rejects every point,
        // since no byte can reach it.
        if(value<=0)
        {
            return true;
        }

        if(value>255)
        {
            return false;
        }

        if(m_alphaDatas == null)
        {
            return true;
        }

        Vector2 localPoint;

        //点击位置;
        if( !RectTransformUtility.ScreenPointToLocalPointInRectangle(m_image.rectTransform,sp,eventCamera,out localPoint) )
        {
            return false;
        }

        Rect rect = m_image.rectTransform.rect;
        
        // The local point is relative to the pivot; adding pivot times size moves the origin to
        // the bottom-left corner, and the point is then scaled to 0..1 and to sprite pixels.
        // Example: pivot (0.5,0.5) and a 200x100 rect turn local (0,0) into (100,50), then
        // (0.5,0.5).
        localPoint.x += m_image.rectTransform.pivot.x * rect.width;
        localPoint.y += m_image.rectTransform.pivot.y * rect.height;

        localPoint = new Vector2(localPoint.x / rect.width, localPoint.y / rect.height);      

        localPoint = new Vector2(localPoint.x * m_image.sprite.rect.width, localPoint.y *m_image.sprite.rect.height);

        Rect r = m_image.sprite.textureRect;

        float px = r.x + localPoint.x;

        // Row-major index into the whole texture: textureRect at (32,0), texture width 256 and
        // sprite point (10,5) give 5*256 + 42 = 1322.
        int index = (int)(r.y + localPoint.y) * m_image.sprite.texture.width + (int)px;

        if (index < 0 || index >= m_alphaDatas.Length)
        {
            return false;
        }

        return m_alphaDatas[index] >= value;
    }

    public void UpdateAlphaDatas()
    {
        m_image = GetComponent<Image>();
        //展示代码;
        m_alphaDatas = TextureAlphaManager.GetAplhaValue(m_image);
    }

    void Start()
    {
        m_image = GetComponent<Image>();

        if (isUpdateWhenStart)
        {
            UpdateAlphaDatas();
        }
    }

    void OnDestroy()
    {
        m_image = null;
        m_alphaDatas = null;
    }
}

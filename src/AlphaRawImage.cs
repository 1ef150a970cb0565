/*
 * Provides pixel-accurate hit testing for a RawImage and a cache of per-texture alpha bytes.
 * AlphaRawImage is a raycast filter: the event system asks it whether a screen point hits, and
 * when the image shows a RenderTexture it reads the one pixel under the point and compares its
 * alpha with a threshold. TextureAlphaManager copies a Texture2D through a temporary
 * RenderTexture, keeps only the alpha channel and stores it under the texture's name until that
 * entry is deleted or the cache is cleared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(RawImage))]
public class AlphaRawImage : MonoBehaviour, ICanvasRaycastFilter
{
    private RawImage m_rawImage;

    private RectTransform m_rectTransform;

    /// <summary>
    /// A point hits only when its alpha is at or above this value, on the 0 to 1 scale of Color.a.
    /// </summary>
    public float alphaHitTestMinimumThreshold = .1f;

    private void Start()
    {
        m_rawImage = gameObject.GetComponent<RawImage>();
        m_rectTransform = gameObject.GetComponent<RectTransform>();
    }

    public  bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        // Until Start has cached both components, every point is rejected.
        if (m_rawImage == null || m_rectTransform == null)
        {
            return false;
        }


        Vector2 pos;
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(m_rectTransform, sp, eventCamera, out pos))
        {
            return false;
        }

        // With no texture, or with a texture that is not a RenderTexture, any point inside the
        // rect counts as a hit.
        if (m_rawImage.texture == null)
        {
            return true;
        }

        RenderTexture rt = m_rawImage.texture as RenderTexture;
        if (rt == null)
        {
            return true;
        }

        Texture2D tex = new Texture2D(1, 1, TextureFormat.RGBA32, false, false);
        // ReadPixels reads from the active RenderTexture, so this texture is made active for the
        // read and the previous one is put back right after.
        RenderTexture backRT = RenderTexture.active;
        RenderTexture.active = rt;
        // Maps the local point, measured from the rect's centre, to pixel coordinates with y
        // counted from the top. For pos (50, -25), sizeDelta (200, 100) and a 256x128 texture, xx
        // = 0.75 * 256 = 192 and yy = (1 - 0.25) * 128 = 96.
        float xx = (pos.x / m_rectTransform.sizeDelta.x + .5f) * rt.width;
        float yy = (1 - (pos.y / m_rectTransform.sizeDelta.y + .5f)) * rt.height;
        tex.ReadPixels(new Rect((int)xx, (int)yy, 1, 1), 0, 0, false);
        RenderTexture.active = backRT;

        // The 1x1 texture holds the single pixel read, so sampling (0,0) returns it; it is then
        // destroyed.
        bool hit = tex.GetPixelBilinear(0, 0).a >= alphaHitTestMinimumThreshold;
        Destroy(tex);
        return hit;
    }
}



public class TextureAlphaManager
{
    /// <summary>
    /// Entries are keyed by texture name, so textures that share a name share one entry, and
    /// callers receive the cached array itself.
    /// </summary>
    private static Dictionary<string, byte[]> m_dictData = new Dictionary<string, byte[]>();

    public static byte[] GetAplhaValue(Texture2D tex2D)
    {
        if (tex2D == null)
        {
            return null;
        }

        byte[] data;
        if (m_dictData.TryGetValue(tex2D.name, out data))
        {
            return data;
        }

        Texture2D clone = null;
        // Pixels are blitted into a temporary RenderTexture and read back into a new Texture2D.
        // The finally block restores the previous active target and releases the temporary texture
        // whether the copy succeeds or fails.
        RenderTexture copyTexture = RenderTexture.GetTemporary(tex2D.width, tex2D.height);
        RenderTexture backRT = RenderTexture.active;
        try
        {
            Graphics.Blit(tex2D, copyTexture);
            RenderTexture.active = copyTexture;
            clone = new Texture2D(tex2D.width, tex2D.height);
            clone.ReadPixels(new Rect(0, 0, tex2D.width, tex2D.height), 0, 0, false);
            clone.name = "CLONE_" + tex2D.name;
            clone.Apply();
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
            GameObject.Destroy(clone);
            return null;
        }
        finally
        {
            RenderTexture.active = backRT;
            RenderTexture.ReleaseTemporary(copyTexture);
        }

        // Gives one byte per pixel in GetPixels32 order, rows from the bottom, so a 4x2 texture
        // yields 8 bytes.
        Color32[] cols = clone.GetPixels32();
        data = new byte[cols.Length];
        for (int i = 0; i < cols.Length; i++)
        {
            data[i] = cols[i].a;
        }
        m_dictData.Add(tex2D.name, data);

        GameObject.Destroy(clone);
        return data;
    }




    public static byte[] GetAplhaValue(Image img)
    {
        if (img == null || img.sprite == null)
        {
            return null;
        }

        return GetAplhaValue(img.sprite.texture);
    }

    public static void Delete(Image img)
    {
        if(img == null || img.sprite == null)
        {
            return;
        }

        Delete(img.sprite.texture);
    }

    public static void Delete(Texture2D tex2D)
    {
        if(tex2D == null)
        {
            return;
        }

        Delete(tex2D.name);
    }

    /// <summary>
    /// Removing a name that is not cached does nothing, while Dispose empties the whole cache.
    /// </summary>
    public static void Delete(string texName)
    {
        if(m_dictData.ContainsKey(texName))
        {
            m_dictData.Remove(texName);
        }
    }

    public static void Dispose()
    {
        m_dictData.Clear();
    }
}

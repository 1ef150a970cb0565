using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Which way ChangeAmbiguity moves the blur.</summary>
public enum E_Ambiguity { Add, Reduce }

/// <summary>
/// Blurs what its camera renders (OnRenderImage): the image is down-sampled DownSampleNum times by
/// half through the blur material, then blurred BlurIterations times, each pass a vertical and a
/// horizontal box blur whose radius is BlurSpreadSize (scaled down with the image) plus the pass
/// number, and scaled back into the destination. Without a shader the image passes unchanged. The
/// last blurred image can be taken as a texture (GetTexture), shown as a sprite, or saved as PNG.
/// ChangeValue, ChangeValue2 and ChangeValue3 are the steps by which ChangeAmbiguity moves the
/// down-sampling, the spread and the iterations.
/// </summary>
public class RapidBlurEffect : MonoBehaviour
{
    public Shader CurShader;
    public static int ChangeValue = 1;
    public static float ChangeValue2 = 1f;
    public static int ChangeValue3 = 1;
    public int DownSampleNum = 2;
    public float BlurSpreadSize = 3f;
    public int BlurIterations = 3;

    Material m_Material;
    int m_MaxSampleCount = 6;
    Texture2D m_Blurred;
    readonly List<Texture2D> m_Textures = new List<Texture2D>();

    /// <summary>
    /// Takes the blur shader and the settings; maxSampleCount bounds DownSampleNum from then on.
    /// </summary>
    public void Init(Shader shader, int maxSampleCount, float downSampleNum, int blurIterations)
    {
        CurShader = shader;
        m_Material = shader != null ? new Material(shader) : null;
        m_MaxSampleCount = maxSampleCount;
        SetSampleNum((int)downSampleNum);
        SetIterations(blurIterations);
    }

    public void SetSampleNum(int sampleNum)
    {
        DownSampleNum = Mathf.Clamp(sampleNum, 0, m_MaxSampleCount);
    }

    public void SetSpreadSize(float spreadSize)
    {
        BlurSpreadSize = Mathf.Max(0f, spreadSize);
    }

    public void SetIterations(int iterations)
    {
        BlurIterations = Mathf.Max(0, iterations);
    }

    public void ChangeAmbiguity(E_Ambiguity ambiguity)
    {
        int sign = ambiguity == E_Ambiguity.Add ? 1 : -1;
        SetSampleNum(DownSampleNum + sign * ChangeValue);
        SetSpreadSize(BlurSpreadSize + sign * ChangeValue2);
        SetIterations(BlurIterations + sign * ChangeValue3);
    }

    /// <summary>Whether the screen still has a pixel after maxSample halvings.</summary>
    public static bool IsSupported(int maxSample)
    {
        return maxSample >= 0 && maxSample < 31 && (Screen.width >> maxSample) > 0 && (Screen.height >> maxSample) > 0;
    }

    /// <summary>A temporary render texture of the screen's shape, width wide, halved downSampleNum times.</summary>
    public static RenderTexture GetTemporary(int width, float downSampleNum)
    {
        float scale = Mathf.Pow(2f, downSampleNum);
        int w = Mathf.Max(1, (int)(width / scale));
        int h = Mathf.Max(1, (int)(width * (float)Screen.height / Screen.width / scale));
        return RenderTexture.GetTemporary(w, h);
    }

    /// <summary>
    /// A copy of the last blurred image, kept at atIndex (replacing the one there); null before
    /// anything was blurred.
    /// </summary>
    public Texture2D GetTexture(int atIndex)
    {
        if (m_Blurred == null || atIndex < 0) return null;
        var tex = new Texture2D(m_Blurred.width, m_Blurred.height) { name = name + "_" + atIndex };
        tex.SetPixels32(m_Blurred.GetPixels32());
        tex.Apply();
        while (m_Textures.Count <= atIndex) m_Textures.Add(null);
        if (m_Textures[atIndex] != null) Destroy(m_Textures[atIndex]);
        m_Textures[atIndex] = tex;
        return tex;
    }

    public void SetSprite(Image image, Texture2D texture2D)
    {
        image.sprite = Sprite.Create(texture2D, new Rect(0, 0, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>Writes the texture as PNG to the persistent data folder, named after the texture.</summary>
    public void Save(Texture2D texture2D)
    {
        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, texture2D.name + ".png"), texture2D.EncodeToPNG());
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (m_Material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        float widthMod = 1f / (1 << DownSampleNum);
        m_Material.SetFloat("_DownSampleValue", BlurSpreadSize * widthMod);
        RenderTexture buffer = RenderTexture.GetTemporary(Mathf.Max(1, source.width >> DownSampleNum), Mathf.Max(1, source.height >> DownSampleNum));
        Graphics.Blit(source, buffer, m_Material, 0);

        if (m_Blurred == null || m_Blurred.width != buffer.width || m_Blurred.height != buffer.height)
        {
            if (m_Blurred != null) Destroy(m_Blurred);
            m_Blurred = new Texture2D(buffer.width, buffer.height);
        }
        RenderTexture.active = buffer;
        m_Blurred.ReadPixels(new Rect(0, 0, buffer.width, buffer.height), 0, 0);
        RenderTexture.active = null;
        Color32[] pixels = m_Blurred.GetPixels32();
        for (int i = 0; i < BlurIterations; i++)
        {
            int radius = Mathf.RoundToInt(BlurSpreadSize * widthMod + i);
            pixels = BoxBlur(pixels, buffer.width, buffer.height, radius, false);
            pixels = BoxBlur(pixels, buffer.width, buffer.height, radius, true);
        }
        m_Blurred.SetPixels32(pixels);
        m_Blurred.Apply();
        Graphics.Blit(m_Blurred, destination);
        RenderTexture.ReleaseTemporary(buffer);
    }

    // Each pixel the mean of the 2 * radius + 1 pixels around it along a row or a column, edges held.
    static Color32[] BoxBlur(Color32[] src, int w, int h, int radius, bool horizontal)
    {
        if (radius <= 0) return src;
        var dst = new Color32[src.Length];
        int n = 2 * radius + 1;
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                int r = 0, g = 0, b = 0, a = 0;
                for (int k = -radius; k <= radius; k++)
                {
                    int sx = horizontal ? Mathf.Clamp(x + k, 0, w - 1) : x, sy = horizontal ? y : Mathf.Clamp(y + k, 0, h - 1);
                    Color32 c = src[sy * w + sx];
                    r += c.r; g += c.g; b += c.b; a += c.a;
                }
                dst[y * w + x] = new Color32((byte)(r / n), (byte)(g / n), (byte)(b / n), (byte)(a / n));
            }
        return dst;
    }

    void OnDestroy()
    {
        foreach (var tex in m_Textures) if (tex != null) Destroy(tex);
        if (m_Blurred != null) Destroy(m_Blurred);
        if (m_Material != null) Destroy(m_Material);
    }
}

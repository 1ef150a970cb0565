/*
 * Draws the sprite as a sheared quad, like a shadow cast from its base. The bottom edge stays in
 * place, and the top edge is shifted by Direct times the height toward SunAngle, measured in
 * degrees clockwise from straight up.
 */
using UnityEngine;
using UnityEngine.Sprites;
using UnityEngine.UI;

public class ShadowImage : Image
{
    public float Direct = 0.5f;

    /// <summary>
    /// 倾斜度
    /// </summary>
    public float Stretching = 1f;

    public float SunAngle = 0;

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        if (sprite == null)
        {
            base.OnPopulateMesh(vh);
            return;
        }

        Vector4 v = GetDrawingDimensions();
        var uv = (sprite != null) ? DataUtility.GetOuterUV(sprite) : Vector4.zero;
        var color32 = color;
        vh.Clear();

        float height = Vector2.Distance(new Vector2(v.x, v.y), new Vector2(v.x, v.w)) * Direct;
        // With a height of 100 and Direct 0.5 the top moves 50; at SunAngle 30 that is 25 across
        // and about 43.3 up.
        float offset_y = Mathf.Cos(SunAngle * Mathf.Deg2Rad) * height;
        float offset_x = Mathf.Sin(SunAngle * Mathf.Deg2Rad) * height;

        vh.AddVert(new Vector3(v.x, v.y), color32, new Vector2(uv.x, uv.y));
        vh.AddVert(new Vector3(v.x + offset_x, v.y + offset_y), color32, new Vector2(uv.x, uv.w));
        vh.AddVert(new Vector3(v.z * Stretching + offset_x, v.y + offset_y), color32, new Vector2(uv.z, uv.w));
        // Stretching scales the right-hand x about local x = 0, not about the left edge; the UVs
        // cover the whole sprite, so the image is sheared rather than cropped.
        vh.AddVert(new Vector3(v.z * Stretching,                     v.y    ), color32, new Vector2(uv.z, uv.y));

        vh.AddTriangle(0, 1, 2);
        vh.AddTriangle(2, 3, 0);
    }

    /// <summary>
    /// Returns the rect less the sprite padding as (xMin, yMin, xMax, yMax). Padding is taken as a
    /// fraction of the sprite size and applied to the pixel-adjusted rect, so 10 px of left padding
    /// on a 100 px sprite in a 200-wide rect at x = -100 gives xMin = -80.
    /// </summary>
    private Vector4 GetDrawingDimensions()
    {
        var padding = sprite == null ? Vector4.zero : DataUtility.GetPadding(sprite);
        var size = sprite == null ? Vector2.zero : new Vector2(sprite.rect.width, sprite.rect.height);

        var r = GetPixelAdjustedRect();
        int spriteW = Mathf.RoundToInt(size.x);
        int spriteH = Mathf.RoundToInt(size.y);

        var v = new Vector4(
            padding.x / spriteW,
            padding.y / spriteH,
            (spriteW - padding.z) / spriteW,
            (spriteH - padding.w) / spriteH);

        v = new Vector4(
            r.x + r.width * v.x,
            r.y + r.height * v.y,
            r.x + r.width * v.z,
            r.y + r.height * v.w
        );

        return v;
    }
}

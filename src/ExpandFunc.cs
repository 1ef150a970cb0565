using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 与Lua交互扩展
/// </summary>
public static class ExpandFunc
{
    /// <summary>
    /// 切换Material是否参与计算
    /// </summary>
    /// <param name="mat"></param>
    /// <param name="flag"></param> 是否参与计算
    public static void SwitchKeyword(this Material mat, bool flag, string keyword = "ENABLE")
    {
        if(mat != null)
        {
            // A null material is ignored.
            if (flag)
                mat.EnableKeyword(keyword);
            else
                mat.DisableKeyword(keyword);
        }
    }

    /// <summary>
    /// 设置文本对齐方式
    /// </summary>
    /// <param name="text"></param>
    /// <param name="val"></param>
    public static void SetAlignment(this UnityEngine.UI.Text text, int val)
    {
        // val maps straight to TextAnchor: 0 is UpperLeft and 8 is LowerRight. Other values are
        // not checked.
        text.alignment = (TextAnchor)val;
    }
}

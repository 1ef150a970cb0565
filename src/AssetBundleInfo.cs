using UnityEngine;

/// <summary>
/// A bundle that ResourceManager has loaded, with the number of references to it: one for each
/// load answered from it and one for each loaded bundle that depends on it.
/// </summary>
public class AssetBundleInfo
{
    public AssetBundle m_AssetBundle;
    public int m_ReferencedCount;

    public AssetBundleInfo(AssetBundle assetBundle)
    {
        m_AssetBundle = assetBundle;
        m_ReferencedCount = 0;
    }
}

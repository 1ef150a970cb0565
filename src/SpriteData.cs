using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Because of ExecuteInEditMode, this component also runs in the editor.
/// </summary>
[ExecuteInEditMode]
public class SpriteData : MonoBehaviour
{
    public Sprite[] sprites;
    public Sprite[] SetSP { set { sprites = value; } }
    private Dictionary<string, int> Index = new Dictionary<string, int>();
    private int indexS;
    public Sprite GetSprite(string spName)
    {
        // The name index is built once, on the first lookup. Sprites assigned after that are not
        // indexed, and duplicate names throw.
        if (Index.Count == 0)
        {
            for (int i = 0; i < sprites.Length; i++)
            {
                Index.Add(sprites[i].name, i);
            }
        }
        // An unknown name returns null.
        if (Index.TryGetValue(spName, out indexS))
        {
            return sprites[indexS];
        }
        else
        { return null; }
    }
}

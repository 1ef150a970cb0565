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
    private Sprite[] indexedSprites;
    private int indexS;
    public Sprite GetSprite(string spName)
    {
        // The name index is built on the first lookup after the sprite array is set, and
        // duplicate names throw.
        if (indexedSprites != sprites)
        {
            Index.Clear();
            indexedSprites = sprites;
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

using UnityEngine;

/// <summary>
/// Loads the game's assets from bundles; a component on the "GameManager" object.
/// </summary>
public class ResourceManager : MonoBehaviour
{
    private static ResourceManager _instance = null;

    public static ResourceManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<ResourceManager>();
        }
        return _instance;
    }
}

using UnityEngine;

/// <summary>
/// The SDK's component on the "GameManager" object: the phone's SDK messages arrive at
/// OnSDKCallback, and UtilSDK runs its coroutines (the screenshot) on it.
/// </summary>
public class SDKManager : MonoBehaviour
{
    private static SDKManager _instance = null;

    public static SDKManager getInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<SDKManager>();
        }
        return _instance;
    }

    /// <summary>
    /// SDK回调：转发给 UtilSDK.SetCallback 设置的 lua 函数
    /// </summary>
    public void OnSDKCallback(string param)
    {
        UtilSDK.OnSDKCallback(param);
    }
}

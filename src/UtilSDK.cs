/*
 * Bridges Lua and the Android side of the game. Static fields look up the current Unity activity
 * and the object its getUtil method returns, and most methods forward one call to that object by
 * Java method name. Lua registers one function with SetCallback, and OnSDKCallback passes each SDK
 * string to it. StartScreenShot runs a coroutine that captures the screen, hands a sprite to Lua
 * and writes a PNG. When asked, it also copies the PNG into the album folder and has the media
 * scanner index it.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using LuaInterface;

public class UtilSDK
{
    /// <summary>
    /// Static initializers run in text order, so ajo must follow ajc and sdkScript must follow ajo.
    /// All three are fetched once, the first time the class is used.
    /// </summary>
    static AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    static AndroidJavaObject ajo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
    static AndroidJavaObject sdkScript = ajo.Call<AndroidJavaObject>("getUtil");

    /// <summary>
    /// Holds one Lua function at a time: SetCallback replaces it, and once RemoveCallback clears
    /// it, SDK callbacks are dropped.
    /// </summary>
    public static LuaFunction callback;

    /// <summary>
    /// SDK回调，转发给lua
    /// </summary>
    /// <param name="param">SDK返回的内容</param>
    public static void OnSDKCallback(string param)
    {
        if (callback != null)
        {
            callback.Call(param);
        }
    }

    /// <summary>
    /// 设置lua回调
    /// </summary>
    /// <param name="func"></param>
    public static void SetCallback(LuaFunction func)
    {
        callback = func;
    }

    public static void RemoveCallback()
    {
        callback = null;
    }

    /// <summary>
    /// 截图接口
    /// </summary>
    /// <param name="autoSave">是否主动保存到相册，直接传给StartCoroutine调用即可</param>
	/// <param name="func">截图操作函数：返回给LUA的函数</param>
    public static void StartScreenShot(bool autoSave, LuaFunction func)
    {
        // The coroutine runs on the SDKManager instance, because this class is not a
        // MonoBehaviour.
        SDKManager.getInstance().StartCoroutine(ScreenShot(autoSave, func));
    }

    static IEnumerator ScreenShot(bool autoSave, LuaFunction func)
    {
        // Waiting for the end of the frame lets ReadPixels read the fully rendered screen.
        yield return new WaitForEndOfFrame();

        //获取内部存储状态  
        string path = Util.getWriteablePath() + "Screenshot.png";

        DirectoryInfo dirInfo = Directory.GetParent(path);

        if (!Directory.Exists(dirInfo.FullName))
        {
            Directory.CreateDirectory(dirInfo.FullName);
        }
        // A previous Screenshot.png is deleted, so each capture replaces the last one.
        if (File.Exists(path))
        {
            File.Delete(path);
        }
        //创建Rect(区域)对象，用于定义area的左上角位置（起点），暨定义区域的大小
        Rect screenShotArea = new Rect(0, 0, Screen.width, Screen.height);
        //创建Texture2D对象，用于存储area区域内的像素
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        //读取屏幕像素信息并存储为纹理数据（texture）
        texture.ReadPixels(screenShotArea, 0, 0);
        //应用
        texture.Apply();

        if (func != null)
        {
            // The sprite covers the whole texture and has a centred pivot.
            Sprite sp = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            func.Call(sp);
            func.Dispose();
        }

        //将图片信息编码为字节信息
        byte[] bytes = texture.EncodeToPNG();
        // Without a callback no sprite holds the texture, so it is destroyed here.
        if (func == null)
        {
            UnityEngine.Object.Destroy(texture);
        }
        //存储为本地文件  
        File.WriteAllBytes(path, bytes);

        if (autoSave)
            SaveToAlbum(path);
    }

    /// <summary>
    /// 把文件保存到相册目录
    /// </summary>
    /// <param name="path"></param>
    public static void SaveToAlbum(string path)
    {
        DateTime ts = System.DateTime.Now;
        // Millisecond timestamps give each album copy its own file name.
        string fileName = ts.ToString("yyyyMMddHHmmssfff") + ".png";
        string savePath = GetAlbumPath();
        // The album path comes from the Java side; a null or empty answer stops the copy and logs
        // an error.
        if (String.IsNullOrEmpty(savePath))
        {
            Debug.LogError("图片存储路径为空");
            return;
        }

        savePath = savePath + String.Format("/Screenshots/{0}", fileName);

        DirectoryInfo dirInfo = Directory.GetParent(savePath);

        if (!Directory.Exists(dirInfo.FullName))
        {
            Directory.CreateDirectory(dirInfo.FullName);
        }

        // The final true overwrites any file that already has the same name.
        File.Copy(path, savePath, true);

        // The media scan makes the new file visible to gallery apps.
        ScanFile(new string[] { savePath });
    }

    /// <summary>
    /// 通知android扫描图片
    /// </summary>
    /// <param name="path"></param>
    public static void ScanFile(string[] path)
    {
        // The connection object only serves as a handle for the static scanFile call, and using
        // disposes the Java reference afterwards.
        using (AndroidJavaObject Conn = new AndroidJavaObject("android.media.MediaScannerConnection", ajo, null))
        {
            Conn.CallStatic("scanFile", ajo, path, null, null);
        }
    }

    /// <summary>
    /// 获取图片存储路径
    /// </summary>
    /// <returns></returns>
    public static string GetAlbumPath()
    {
        // This getter and the ones below call the util object's Java method of the given name and
        // return its string result.
        return sdkScript.Call<string>("getAlbumPath");
    }

    public static string GetClipboard()
    {
        return sdkScript.Call<string>("getClipboard");
    }

    public static void SetClipboard(string text)
    {
        sdkScript.Call("setClipboard", text);
    }

    /// <summary>
    //结束程序运行
    /// </summary>
    public static void ExitGame()
    {
        sdkScript.Call("exit");
    }

    /// <summary>
    /// 屏幕
    /// </summary>
    public static string GetScreenFrameSize()
    {
        return sdkScript.Call<string>("getScreenFrameSize");
    }

    /// <summary>
    /// 刘海屏bangs
    /// </summary>

    public static string GetScreenInsets()
    {
        return sdkScript.Call<string>("getScreenInsets");
    }

    /// <summary>
    /// 玩家手机IOS、Android
    /// </summary>
    public static string GetDeviceSystemName()
    {
        // The name is fixed because this class uses only Android APIs.
        return "Android";
    }

    /// <summary>
    /// 玩家手机系统版本 4.0 或者4.0.2
    /// </summary>
    public static string GetDeviceSystemVersion()
    {
        return sdkScript.Call<string>("getDeviceSystemVersion");
    }

    /// <summary>
    /// //玩家手机型号
    /// </summary>
    public static string GetDeviceModel()
    {
        return sdkScript.Call<string>("getDeviceModel");
    }

    public static string GetInfoData(string key)
    {
        return "";
    }

    /// <summary>
    /// 获取（IOS）IDFV
    /// </summary>
    public static string GetIDFV()
    {
        return "";
    }

    /// <summary>
    /// 获取（IOS）IDFA idfa其实是一个key idfa+gameID 才能标识对应用户
    /// </summary>
    public static string GetIDFA()
    {
        return "";
    }

    /// <summary>
    /// 唯一识别ID
    /// </summary>
    public static string GetUUID()
    {
        return sdkScript.Call<string>("getUUID");
    }

    /// <summary>
    /// The keychain calls pass key and service on to the Java side and return whatever string it
    /// gives back.
    /// </summary>
    public static string GetKeychain(string key, string service)
    {
        return sdkScript.Call<string>("getKeychain", key, service);
    }

    public static string SetKeychain(string content, string key, string service)
    {
        return sdkScript.Call<string>("setKeychain", content, key, service);
    }

    public static string ClearKeychain(string key, string service)
    {
        return sdkScript.Call<string>("clearKeychain", key, service);
    }

    /// <summary>
    /// 手机IEMI号码
    /// </summary>
    public static string GetIMEI()
    {
        return sdkScript.Call<string>("getIMEI");
    }

    public static string GetPackageName()
    {
        return sdkScript.Call<string>("getAppPackageName");
    }
}

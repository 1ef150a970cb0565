using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A camera that renders a preview character into its own RenderTexture, shown through a RawImage.
/// </summary>
[RequireComponent(typeof(Camera))]
public class Actor : MonoBehaviour
{
    public GameObject actor;
    RenderTexture renderTexture;

    /// <summary>
    /// Returns whatever was set by SetActorObj, which is null if nothing was set. Each call creates
    /// a new texture and destroys the one before.
    /// </summary>
    public GameObject Init(int width, int height, int xPos, int yPos, RawImage rawImage)
    {
        //设置位置  
        this.gameObject.transform.position = new Vector3(xPos, yPos, 0);
        //新建渲染Texture
        Destroy(renderTexture);
        renderTexture = new RenderTexture(width, height, 1);
        //将摄像机渲染出来的内容设置为该Texture   
        this.GetComponent<Camera>().targetTexture = renderTexture;
        //将该RawImage的Texture设置为renderTexture
        rawImage.texture = renderTexture;
        return actor;
    }
    public GameObject Init(int width, int height, int xPos, int yPos, GameObject rawObj)
    {
        //设置位置  
        this.gameObject.transform.position = new Vector3(xPos, yPos, 0);
        //新建渲染Texture
        Destroy(renderTexture);
        renderTexture = new RenderTexture(width, height, 1);
        //将摄像机渲染出来的内容设置为该Texture   
        this.GetComponent<Camera>().targetTexture = renderTexture;
        //将该RawImage的Texture设置为renderTexture
        rawObj.GetComponent<RawImage>().texture = renderTexture;
        return actor;
    }

    // 设置展示角色
    public void SetActorObj(GameObject obj)
    {
        actor = obj;
    }

    public void SetCameraEnable(bool isFlag)
    {
        this.GetComponent<Camera>().enabled = isFlag;
    }

    /// <summary>
    /// The target is cleared before the texture is destroyed so the camera never renders into a
    /// destroyed texture.
    /// </summary>
    public void ObjDestroy()
    {
        this.GetComponent<Camera>().targetTexture = null;
        actor = null;
        Destroy(renderTexture);
        renderTexture = null;
        Destroy(gameObject);  

    }

    /// <summary>
    /// Destroys the texture too when the object goes without ObjDestroy.
    /// </summary>
    private void OnDestroy()
    {
        Destroy(renderTexture);
        renderTexture = null;
        this.GetComponent<Camera>().targetTexture = null;
    }
}

using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

/// <summary>
/// Plays a sprite sequence on the object's Image: after delayTime, one sprite every durationTime
/// seconds. At the end it starts over when isLoop is set; otherwise it stops on the last sprite,
/// sets isStop and calls func. Enabling the component starts from the first sprite again. A
/// ShadowImage found by SetShadowComp shows the same sprite.
/// </summary>
[RequireComponent(typeof(Image))]
public class FrameAnimation : MonoBehaviour
{
    public Sprite[] spriteArray;
    public float durationTime = 0.1f;
    public float delayTime;
    // Whether the first sprite shows while waiting for delayTime; otherwise the Image is hidden.
    public bool showOnStartFlag = true;
    public bool isLoop = true;
    public bool isStop;
    public bool isSetNativeSize;
    public LuaFunction func;

    public Sprite[] SetSP
    {
        set { spriteArray = value; }
    }

    Image image;
    ShadowImage shadowComp;
    float timer;
    int index;

    void Awake()
    {
        image = GetComponent<Image>();
    }

    void OnEnable()
    {
        timer = 0f;
        index = 0;
        isStop = false;
        bool show = delayTime <= 0f || showOnStartFlag;
        image.enabled = show;
        if (show) ShowFrame(0);
    }

    public void SetData(float durtime, float delaytime, bool isloop, bool autoSetNative)
    {
        durationTime = durtime;
        delayTime = delaytime;
        isLoop = isloop;
        isSetNativeSize = autoSetNative;
    }

    public void SetDelayTime(float time)
    {
        delayTime = time;
    }

    /// <summary>The time one pass takes: the delay and every sprite.</summary>
    public float GetNeedTime()
    {
        return delayTime + durationTime * (spriteArray == null ? 0 : spriteArray.Length);
    }

    public void SetCallback(LuaFunction callback)
    {
        func = callback;
    }

    /// <summary>Takes the ShadowImage among the children (not this object's own Image) as the shadow.</summary>
    public void SetShadowComp()
    {
        shadowComp = null;
        foreach (var shadow in GetComponentsInChildren<ShadowImage>(true))
        {
            if (shadow != image)
            {
                shadowComp = shadow;
                break;
            }
        }
    }

    void Update()
    {
        if (isStop || spriteArray == null || spriteArray.Length == 0) return;
        timer += Time.deltaTime;
        if (timer < delayTime) return;
        image.enabled = true;
        // With no duration every frame shows the next sprite.
        int target = durationTime > 0f ? (int)((timer - delayTime) / durationTime) : index + 1;
        if (target >= spriteArray.Length)
        {
            if (!isLoop)
            {
                ShowFrame(spriteArray.Length - 1);
                isStop = true;
                if (func != null) func.Call();
                return;
            }
            // The delay comes once; the next pass starts at once.
            timer -= durationTime * spriteArray.Length;
            target %= spriteArray.Length;
        }
        ShowFrame(target);
    }

    void ShowFrame(int i)
    {
        if (spriteArray == null || spriteArray.Length == 0) return;
        index = i;
        image.sprite = spriteArray[i];
        if (isSetNativeSize) image.SetNativeSize();
        if (shadowComp != null)
        {
            shadowComp.sprite = spriteArray[i];
            if (isSetNativeSize) shadowComp.SetNativeSize();
        }
    }
}

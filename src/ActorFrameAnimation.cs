/*
 * Plays named sprite sequences through the FrameAnimation component on the same object. Awake
 * builds a lookup from the serialized key and sprite-list pairs and disables FrameAnimation. Play
 * stops it, gives it the named frames and the Lua completion callback, then enables it again.
 * SetData forwards timing options to that same component and calls its SetShadowComp.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using System;

/// <summary>
/// 序列帧动画组件
/// 适用于静止不动的序列帧动画
/// </summary>
[RequireComponent(typeof(Image), typeof(FrameAnimation))]
public class ActorFrameAnimation : MonoBehaviour
{
    /// <summary>
    /// 序列帧动画组件
    /// </summary>
    public FrameAnimation frameAniComp;

    [Serializable]
    public struct PicsStruct
    {
        public string key;

        public List<Sprite> value;
    }

    public PicsStruct[] picsList;

    /// <summary>
    /// 动画序列帧图片资源,用于Editor初始化
    /// </summary>
    public PicsStruct[] SetSP
    {
        set { picsList = value; }
    }

    private Dictionary<string, List<Sprite>> pics = new Dictionary<string, List<Sprite>>();

    void Awake()
    {
        for (int i = 0; i < picsList.Length; i++)
        {
            // Dictionary.Add throws on a repeated key, so every key in picsList must be unique.
            pics.Add(picsList[i].key, picsList[i].value);
        }

        if (frameAniComp == null)
        {
            frameAniComp = GetComponent<FrameAnimation>();
        }

        frameAniComp.enabled = false;
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="func">动画完成回调</param>
    public void Play(string name, LuaFunction func)
    {
        Stop();
        // An unknown name throws KeyNotFoundException; ToArray hands over a new array, not the
        // stored list.
        frameAniComp.SetSP = pics[name].ToArray();
        frameAniComp.func = func;
        frameAniComp.enabled = true;
    }

    public void SetData(float durtime, float delaytime, bool isloop, bool autoSetNative)
    {
        frameAniComp.SetData(durtime, delaytime, isloop, autoSetNative);
        frameAniComp.SetShadowComp();
    }

    public void Stop()
    {
        frameAniComp.enabled = false;
    }
}

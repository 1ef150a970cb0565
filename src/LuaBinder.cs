/*
 * LuaManager.InitManager calls Bind after the state has started and its search path is set, and
 * before DelegateFactory.Init. The global module is opened first and the top-level wraps are
 * registered into it. Namespaced wraps go inside nested module pairs, and every BeginModule has a
 * matching EndModule.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap with the Lua state, inside the modules its class's namespace names.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        LuaManagerWrap.Register(L);
        ByteBufferWrap.Register(L);
        NetworkManagerWrap.Register(L);
        RecordManagerWrap.Register(L);
        ZipToolWrap.Register(L);
        OhayooSDKWrap.Register(L);
        UtilSDKWrap.Register(L);
        SDKManagerWrap.Register(L);
        UIButtonExtensionWrap.Register(L);
        MaskImageWrap.Register(L);
        MaskCanvasWrap.Register(L);
        ShadowImageWrap.Register(L);
        FoldExWrap.Register(L);
        SimplePageViewWrap.Register(L);
        ResourceManagerWrap.Register(L);
        SpriteDataWrap.Register(L);
        FrameAnimationWrap.Register(L);
        OutLineExWrap.Register(L);
        RadarPropertyWrap.Register(L);
        RapidBlurEffectWrap.Register(L);
        // A dotted namespace such as DG.Tweening opens one module per part, so it needs two
        // EndModule calls. If one is left unmatched, the following wraps land in the wrong table.
        L.BeginModule("DG");
        L.BeginModule("Tweening");
        DG_Tweening_TweenTypeWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Spine");
        Spine_SkeletonWrap.Register(L);
        Spine_AnimationStateDataWrap.Register(L);
        L.EndModule();
        L.BeginModule("UnityEngine");
        L.BeginModule("Events");
        UnityEngine_Events_UnityEventWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("System");
        System_NullObjectWrap.Register(L);
        L.EndModule();
        // Closes the global module that was opened first.
        L.EndModule();
    }
}

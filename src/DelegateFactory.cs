/*
 * Builds C# delegates that forward into Lua functions, and registers for each supported delegate
 * type the hooks the Lua bridge uses to create, type-check and push such delegates. Register
 * clears the static dict keyed by Type and fills it, then fills the generic DelegateTraits,
 * TypeTraits and StackTraits slots. Every entry points at an instance method of the single static
 * factory object. Each creator returns a do-nothing delegate when the Lua function is null;
 * otherwise it wraps the function in a nested LuaDelegate subclass whose Call or CallWithSelf
 * method becomes the delegate target. Those methods push the C# arguments, run the Lua function
 * and, for delegates with a return type, read back one typed result. dict is empty until Init or
 * Register has run, so registration has to come before any lookup in it.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Fills four registries with the same delegate types in the same order. dict maps a Type to
    /// its creator, DelegateTraits&lt;T&gt; gets the same creator typed by T, TypeTraits&lt;T&gt;
    /// gets a Check_ method and StackTraits&lt;T&gt; gets a Push_ method. To support a new delegate
    /// type, add one line to each of the four lists, plus the wrapper class and the creator, Check_
    /// and Push_ methods. A type left out of one list gets no entry in that registry.
    /// </summary>
    public static void Register()
    {
        // Dictionary.Add throws ArgumentException when the key is already present, so clearing
        // first is what lets Register run more than once. A type listed twice below would still
        // throw, even on the first run.
        dict.Clear();
        // Each creator is an instance method of the shared factory object, wrapped in
        // DelegateCreate. System_Action returns System.Action rather than Delegate; the
        // method-group conversion accepts this because a delegate's return type may be a more
        // derived reference type than the one it declares.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Each closed generic type is its own key. Predicate<int> registered here covers no other
        // type argument; Predicate<string> would need its own entry, wrapper and creator.
        dict.Add(typeof(System.Predicate<int>), new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<int>), new DelegateFactory.DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Comparison<int>), new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        dict.Add(typeof(System.Func<int, int>), new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        // DOGetter and DOSetter come in pairs for each value type, from float through RectOffset.
        // A getter creator builds a delegate that reads one result back from Lua; a setter creator
        // builds one that pushes a single argument and reads nothing.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback<float>, TweenCallback and TweenCallback<int> are three separate keys even
        // though they share a name, and each maps to its own creator.
        dict.Add(typeof(DG.Tweening.TweenCallback<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_float));
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        dict.Add(typeof(DG.Tweening.EaseFunction), new DelegateFactory.DelegateCreate(factory.DG_Tweening_EaseFunction));
        dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        dict.Add(typeof(System.Action<bool>), new DelegateFactory.DelegateCreate(factory.System_Action_bool));
        dict.Add(typeof(System.Func<bool>), new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateFactory.DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // Nested delegate types are keyed by their full nested type. ProcessChange and
        // ProcessComplete both sit in ZipHandler but are registered separately.
        dict.Add(typeof(ICSharpCode.SharpZipLib.ZipHandler.ProcessChange), new DelegateFactory.DelegateCreate(factory.ICSharpCode_SharpZipLib_ZipHandler_ProcessChange));
        dict.Add(typeof(ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete), new DelegateFactory.DelegateCreate(factory.ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete));
        dict.Add(typeof(System.Action<NotiData>), new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
        // The array type UnityEngine.Object[] as type argument gives the key Action<Object[]>; the
        // creator's name turns the array into the suffix Objects.
        dict.Add(typeof(System.Action<UnityEngine.Object[]>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Objects));
        dict.Add(typeof(System.Action<string>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
        dict.Add(typeof(EcEventListener.EcEventListenerDelegate), new DelegateFactory.DelegateCreate(factory.EcEventListener_EcEventListenerDelegate));
        dict.Add(typeof(EcEventListener.EcDragEventListenerDelegate), new DelegateFactory.DelegateCreate(factory.EcEventListener_EcDragEventListenerDelegate));
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateFactory.DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateFactory.DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.Events.UnityAction<string>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        dict.Add(typeof(System.Action<UnityEngine.EventSystems.PointerEventData, string>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_EventSystems_PointerEventData_string));
        dict.Add(typeof(System.Action<UnityEngine.Transform, object>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Transform_object));
        dict.Add(typeof(System.Action<UnityEngine.Transform>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Transform));
        dict.Add(typeof(System.Action<int, UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Action_int_UnityEngine_GameObject));
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate));
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        dict.Add(typeof(System.Func<string, bool>), new DelegateFactory.DelegateCreate(factory.System_Func_string_bool));
        // Last dict entry. The three lists that follow name the same types in the same order.
        dict.Add(typeof(UnityEngine.Events.UnityAction<float>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_float));

        // Registers the same creators again, keyed by the type argument of DelegateTraits rather
        // than by a Type object in dict. For each type, both registrations point at the same
        // factory method.
        DelegateTraits<System.Action>.Init(factory.System_Action);
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
        DelegateTraits<System.Predicate<int>>.Init(factory.System_Predicate_int);
        DelegateTraits<System.Action<int>>.Init(factory.System_Action_int);
        DelegateTraits<System.Comparison<int>>.Init(factory.System_Comparison_int);
        DelegateTraits<System.Func<int, int>>.Init(factory.System_Func_int_int);
        DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
        DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.DG_Tweening_Core_DOGetter_float);
        DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.DG_Tweening_Core_DOSetter_float);
        DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.DG_Tweening_Core_DOGetter_double);
        DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.DG_Tweening_Core_DOSetter_double);
        DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.DG_Tweening_Core_DOGetter_int);
        DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.DG_Tweening_Core_DOSetter_int);
        DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.DG_Tweening_Core_DOGetter_uint);
        DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.DG_Tweening_Core_DOSetter_uint);
        DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.DG_Tweening_Core_DOGetter_long);
        DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.DG_Tweening_Core_DOSetter_long);
        DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.DG_Tweening_Core_DOGetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.DG_Tweening_Core_DOSetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.DG_Tweening_Core_DOGetter_string);
        DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.DG_Tweening_Core_DOSetter_string);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.TweenCallback<float>>.Init(factory.DG_Tweening_TweenCallback_float);
        DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
        // EaseFunction gets the same treatment as every other type here: its creator is a method
        // group on factory, so this entry shares that one instance with all the others.
        DelegateTraits<DG.Tweening.EaseFunction>.Init(factory.DG_Tweening_EaseFunction);
        DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(factory.DG_Tweening_TweenCallback_int);
        DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.UnityEngine_Events_UnityAction_bool);
        DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
        DelegateTraits<System.Action<bool>>.Init(factory.System_Action_bool);
        DelegateTraits<System.Func<bool>>.Init(factory.System_Func_bool);
        DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.UnityEngine_AudioClip_PCMReaderCallback);
        DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.UnityEngine_AudioClip_PCMSetPositionCallback);
        DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.System_Action_UnityEngine_AsyncOperation);
        DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
        DelegateTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>.Init(factory.ICSharpCode_SharpZipLib_ZipHandler_ProcessChange);
        DelegateTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete>.Init(factory.ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete);
        DelegateTraits<System.Action<NotiData>>.Init(factory.System_Action_NotiData);
        DelegateTraits<System.Action<UnityEngine.Object[]>>.Init(factory.System_Action_UnityEngine_Objects);
        DelegateTraits<System.Action<string>>.Init(factory.System_Action_string);
        DelegateTraits<EcEventListener.EcEventListenerDelegate>.Init(factory.EcEventListener_EcEventListenerDelegate);
        DelegateTraits<EcEventListener.EcDragEventListenerDelegate>.Init(factory.EcEventListener_EcDragEventListenerDelegate);
        DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.UnityEngine_Canvas_WillRenderCanvases);
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
        DelegateTraits<UnityEngine.Events.UnityAction<string>>.Init(factory.UnityEngine_Events_UnityAction_string);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        DelegateTraits<System.Action<UnityEngine.EventSystems.PointerEventData, string>>.Init(factory.System_Action_UnityEngine_EventSystems_PointerEventData_string);
        DelegateTraits<System.Action<UnityEngine.Transform, object>>.Init(factory.System_Action_UnityEngine_Transform_object);
        DelegateTraits<System.Action<UnityEngine.Transform>>.Init(factory.System_Action_UnityEngine_Transform);
        DelegateTraits<System.Action<int, UnityEngine.GameObject>>.Init(factory.System_Action_int_UnityEngine_GameObject);
        DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(factory.System_Action_UnityEngine_GameObject);
        DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Init(factory.Spine_AnimationState_TrackEntryDelegate);
        DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(factory.Spine_AnimationState_TrackEntryEventDelegate);
        DelegateTraits<Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate>.Init(factory.Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate);
        DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Init(factory.Spine_Unity_UpdateBonesDelegate);
        DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Init(factory.Spine_Unity_MeshGeneratorDelegate);
        DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate);
        DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        DelegateTraits<System.Func<string, bool>>.Init(factory.System_Func_string_bool);
        // End of the DelegateTraits list. Its order and contents match the dict list above entry
        // for entry.
        DelegateTraits<UnityEngine.Events.UnityAction<float>>.Init(factory.UnityEngine_Events_UnityAction_float);

        // TypeTraits<T>.Init receives the Check_ methods. Each one asks
        // TypeChecker.CheckDelegateType whether the value at position pos for L matches T, and the
        // type named inside each Check_ method is the same T named on its line here.
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<System.Predicate<int>>.Init(factory.Check_System_Predicate_int);
        TypeTraits<System.Action<int>>.Init(factory.Check_System_Action_int);
        TypeTraits<System.Comparison<int>>.Init(factory.Check_System_Comparison_int);
        TypeTraits<System.Func<int, int>>.Init(factory.Check_System_Func_int_int);
        TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
        TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
        TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
        TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
        TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
        TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
        TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
        TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
        TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
        TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
        TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
        TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
        TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
        TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.TweenCallback<float>>.Init(factory.Check_DG_Tweening_TweenCallback_float);
        TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        TypeTraits<DG.Tweening.EaseFunction>.Init(factory.Check_DG_Tweening_EaseFunction);
        TypeTraits<DG.Tweening.TweenCallback<int>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
        TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
        TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
        TypeTraits<System.Action<bool>>.Init(factory.Check_System_Action_bool);
        TypeTraits<System.Func<bool>>.Init(factory.Check_System_Func_bool);
        TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
        TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
        TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
        TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        TypeTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>.Init(factory.Check_ICSharpCode_SharpZipLib_ZipHandler_ProcessChange);
        TypeTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete>.Init(factory.Check_ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete);
        TypeTraits<System.Action<NotiData>>.Init(factory.Check_System_Action_NotiData);
        TypeTraits<System.Action<UnityEngine.Object[]>>.Init(factory.Check_System_Action_UnityEngine_Objects);
        TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
        TypeTraits<EcEventListener.EcEventListenerDelegate>.Init(factory.Check_EcEventListener_EcEventListenerDelegate);
        TypeTraits<EcEventListener.EcDragEventListenerDelegate>.Init(factory.Check_EcEventListener_EcDragEventListenerDelegate);
        TypeTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.Check_UnityEngine_Canvas_WillRenderCanvases);
        TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
        TypeTraits<UnityEngine.Events.UnityAction<string>>.Init(factory.Check_UnityEngine_Events_UnityAction_string);
        TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        TypeTraits<System.Action<UnityEngine.EventSystems.PointerEventData, string>>.Init(factory.Check_System_Action_UnityEngine_EventSystems_PointerEventData_string);
        TypeTraits<System.Action<UnityEngine.Transform, object>>.Init(factory.Check_System_Action_UnityEngine_Transform_object);
        TypeTraits<System.Action<UnityEngine.Transform>>.Init(factory.Check_System_Action_UnityEngine_Transform);
        TypeTraits<System.Action<int, UnityEngine.GameObject>>.Init(factory.Check_System_Action_int_UnityEngine_GameObject);
        TypeTraits<System.Action<UnityEngine.GameObject>>.Init(factory.Check_System_Action_UnityEngine_GameObject);
        TypeTraits<Spine.AnimationState.TrackEntryDelegate>.Init(factory.Check_Spine_AnimationState_TrackEntryDelegate);
        TypeTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(factory.Check_Spine_AnimationState_TrackEntryEventDelegate);
        TypeTraits<Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate>.Init(factory.Check_Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate);
        TypeTraits<Spine.Unity.UpdateBonesDelegate>.Init(factory.Check_Spine_Unity_UpdateBonesDelegate);
        TypeTraits<Spine.Unity.MeshGeneratorDelegate>.Init(factory.Check_Spine_Unity_MeshGeneratorDelegate);
        TypeTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(factory.Check_Spine_Unity_SkeletonRenderer_InstructionDelegate);
        TypeTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(factory.Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        TypeTraits<System.Func<string, bool>>.Init(factory.Check_System_Func_string_bool);
        // End of the TypeTraits list, again in the same order as dict.
        TypeTraits<UnityEngine.Events.UnityAction<float>>.Init(factory.Check_UnityEngine_Events_UnityAction_float);
        // Push hooks are assigned directly to a field instead of through an Init call. Each Push_
        // method forwards its typed delegate to ToLua.Push, so every StackTraits<T>.Push set here
        // ends in that same call.
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
        StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
        StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
        StackTraits<System.Func<int, int>>.Push = factory.Push_System_Func_int_int;
        StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
        StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
        StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
        StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
        StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
        StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
        StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
        StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
        StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
        StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
        StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
        StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
        StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
        StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.TweenCallback<float>>.Push = factory.Push_DG_Tweening_TweenCallback_float;
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        StackTraits<DG.Tweening.EaseFunction>.Push = factory.Push_DG_Tweening_EaseFunction;
        StackTraits<DG.Tweening.TweenCallback<int>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
        StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
        StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
        StackTraits<System.Action<bool>>.Push = factory.Push_System_Action_bool;
        StackTraits<System.Func<bool>>.Push = factory.Push_System_Func_bool;
        StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
        StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
        StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
        StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        StackTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>.Push = factory.Push_ICSharpCode_SharpZipLib_ZipHandler_ProcessChange;
        StackTraits<ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete>.Push = factory.Push_ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete;
        StackTraits<System.Action<NotiData>>.Push = factory.Push_System_Action_NotiData;
        StackTraits<System.Action<UnityEngine.Object[]>>.Push = factory.Push_System_Action_UnityEngine_Objects;
        StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
        StackTraits<EcEventListener.EcEventListenerDelegate>.Push = factory.Push_EcEventListener_EcEventListenerDelegate;
        StackTraits<EcEventListener.EcDragEventListenerDelegate>.Push = factory.Push_EcEventListener_EcDragEventListenerDelegate;
        StackTraits<UnityEngine.Canvas.WillRenderCanvases>.Push = factory.Push_UnityEngine_Canvas_WillRenderCanvases;
        StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
        StackTraits<UnityEngine.Events.UnityAction<string>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
        StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2;
        StackTraits<System.Action<UnityEngine.EventSystems.PointerEventData, string>>.Push = factory.Push_System_Action_UnityEngine_EventSystems_PointerEventData_string;
        StackTraits<System.Action<UnityEngine.Transform, object>>.Push = factory.Push_System_Action_UnityEngine_Transform_object;
        StackTraits<System.Action<UnityEngine.Transform>>.Push = factory.Push_System_Action_UnityEngine_Transform;
        StackTraits<System.Action<int, UnityEngine.GameObject>>.Push = factory.Push_System_Action_int_UnityEngine_GameObject;
        StackTraits<System.Action<UnityEngine.GameObject>>.Push = factory.Push_System_Action_UnityEngine_GameObject;
        StackTraits<Spine.AnimationState.TrackEntryDelegate>.Push = factory.Push_Spine_AnimationState_TrackEntryDelegate;
        StackTraits<Spine.AnimationState.TrackEntryEventDelegate>.Push = factory.Push_Spine_AnimationState_TrackEntryEventDelegate;
        StackTraits<Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate>.Push = factory.Push_Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate;
        StackTraits<Spine.Unity.UpdateBonesDelegate>.Push = factory.Push_Spine_Unity_UpdateBonesDelegate;
        StackTraits<Spine.Unity.MeshGeneratorDelegate>.Push = factory.Push_Spine_Unity_MeshGeneratorDelegate;
        StackTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Push = factory.Push_Spine_Unity_SkeletonRenderer_InstructionDelegate;
        StackTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Push = factory.Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate;
        StackTraits<System.Func<string, bool>>.Push = factory.Push_System_Func_string_bool;
        // Final entry of the last list. After this line all four registries hold the same set of
        // delegate types.
        StackTraits<UnityEngine.Events.UnityAction<float>>.Push = factory.Push_UnityEngine_Events_UnityAction_float;
    }

    /// <summary>
    /// Signature shared by every creator in dict. func is the Lua function to call; null yields a
    /// do-nothing delegate. self is the table that can be passed ahead of the delegate's own
    /// arguments, and flag decides whether it is passed at all. The concrete delegate comes back
    /// typed as Delegate, matching the Type key it was stored under.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Public, static and mutable: Register clears and refills it, and any code can add or replace
    /// entries. It stays empty until Register has run.
    /// </summary>
    public static System.Collections.Generic.Dictionary<Type, DelegateCreate> dict = new System.Collections.Generic.Dictionary<Type, DelegateCreate>();

    /// <summary>
    /// Register binds every creator, Check_ and Push_ method to this one instance. None of those
    /// methods reads an instance field in the code here, so the object serves only as the receiver
    /// for those method groups.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Public entry point. It only runs Register, so each call redoes the whole registration,
    /// including clearing dict.
    /// </summary>
    public static void Init()
    {
        Register();
    }

    //--System.Action
    class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper whose Call and CallWithSelf become the targets of the System.Action delegates
        /// built below. The one-argument constructor gives LuaDelegate only the Lua function; the
        /// two-argument one also passes the table that CallWithSelf pushes.
        /// </summary>
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Target used when flag is false: the Lua function runs with no arguments and any results
        /// it returns are ignored.
        /// </summary>
        public void Call()
        {
            // Every wrapper method in this file keeps the same bracket: BeginPCall first, then the
            // pushes that become the Lua arguments in order, then PCall, then EndPCall.
            func.BeginPCall();
            // Nothing is pushed between BeginPCall and PCall, so the Lua function receives zero
            // arguments.
            func.PCall();
            // EndPCall closes the call that BeginPCall opened. System.Action returns void, so
            // nothing is read before it.
            func.EndPCall();
        }

        /// <summary>
        /// Target used when flag is true: the stored table is the only argument the Lua function
        /// gets.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            // self is pushed before any delegate argument, so Lua sees it as parameter 1, as a
            // function declared with colon syntax expects for its hidden self.
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator registered for System.Action. func and flag pick one of three results: a do-nothing
    /// delegate, a delegate that calls func with self, or one that calls func alone.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // A null Lua function is not an error here. The caller gets a callable delegate instead of
        // null, so invoking the result needs no null check.
        if (func == null)
        {
            // Anonymous no-op delegate. It captures nothing, so both func and self are discarded
            // in this case.
            return delegate()
            {
                return;
            };

        }
        else if (flag)
        {
            // With flag true the table is stored as given, including null, and pushed first on
            // every call.
            System_Action_Event target = new System_Action_Event(func, self);
            // The method group binds to target, so the delegate's Target is the wrapper object and
            // its Method is CallWithSelf.
            System.Action result = target.CallWithSelf;
            // Stores the MethodInfo of the bound method in the wrapper's method field, so the
            // wrapper records which of Call or CallWithSelf its delegate points at.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag false the one-argument constructor is used, so a self passed in is dropped
            // and never reaches Lua.
            System_Action_Event target = new System_Action_Event(func);
            // Binds Call, the variant that pushes no table.
            System.Action result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Type check registered through TypeTraits&lt;System.Action&gt;. It only supplies the delegate
    /// type and leaves the test of the value at pos to TypeChecker.CheckDelegateType.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Push hook registered through StackTraits&lt;System.Action&gt;. It hands the delegate o to
    /// ToLua.Push for L without wrapping it.
    /// </summary>
    void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.Events.UnityAction
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for the parameterless UnityAction. Its bodies match the System.Action wrapper,
        /// but the creator below yields a UnityAction, a different delegate type that cannot be
        /// assigned to a System.Action variable.
        /// </summary>
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Target for flag false: zero arguments go to Lua and any results are ignored.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Target for flag true: the Lua call is f(self) and nothing else is passed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction, stored in dict under typeof(UnityEngine.Events.UnityAction).
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func still yields a UnityAction; invoking it does nothing.
        if (func == null)
        {
            return delegate()
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self so CallWithSelf can push it ahead of the (empty) argument list.
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, the wrapper is built without self and the table is not kept.
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.Events.UnityAction) through TypeChecker.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    /// <summary>
    /// Forwards the UnityAction o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    //--System.Predicate`1<System.Int32>
    class System_Predicate_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Predicate&lt;int&gt;. Unlike the void wrappers above, each call reads one
        /// bool result back from the Lua function.
        /// </summary>
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Target for flag false. Asked about 7, the Lua call is f(7), and the first result becomes
        /// the bool answer.
        /// </summary>
        public bool Call(int param0)
        {
            func.BeginPCall();
            // PushGeneric is the push used for every delegate argument in this file; here it
            // pushes the int as the Lua function's only argument.
            func.PushGeneric(param0);
            func.PCall();
            // The result is read after PCall has run the function and before EndPCall closes the
            // call, while the returned value is still available.
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            // The value is returned only after EndPCall, so the call is already closed when
            // control goes back to the C# caller.
            return ret;
        }

        /// <summary>
        /// Target for flag true. Asked about 7, the Lua call is f(self, 7).
        /// </summary>
        public bool CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            // Same read point as in Call: after PCall, before EndPCall.
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for Predicate&lt;int&gt;.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the predicate answers false for every int; List<int>.FindIndex
            // given this delegate returns -1.
            return delegate(int param0)
            {
                return default(bool);
            };

        }
        else if (flag)
        {
            // Keeps self so every test is made as f(self, value).
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            // Binds CallWithSelf, so the predicate's Target is this wrapper.
            System.Predicate<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, the wrapper holds only func.
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Predicate&lt;int&gt;).
    /// </summary>
    bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    /// <summary>
    /// Forwards the Predicate&lt;int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Predicate_int(IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`1<System.Int32>
    class System_Action_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;int&gt;: one int argument goes to Lua and nothing is read back.
        /// </summary>
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 3, the Lua call is f(3).
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            // The int is the only value pushed, so it lands in the Lua function's first parameter.
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 3, the Lua call is f(self, 3); the table shifts the int to parameter 2.
        /// </summary>
        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;int&gt;.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the int argument is accepted and ignored.
            return delegate(int param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            System.Action<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, self is not stored.
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Action&lt;int&gt;).
    /// </summary>
    bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    /// <summary>
    /// Forwards the Action&lt;int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_int(IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Comparison`1<System.Int32>
    class System_Comparison_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Comparison&lt;int&gt;: two ints are pushed in order and one int result is
        /// read back.
        /// </summary>
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// compare(3, 5) becomes f(3, 5). Pushing param0 before param1 keeps the Lua arguments in
        /// C# order; swapped, the result's sign would flip for a sort.
        /// </summary>
        public int Call(int param0, int param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            // The int result is read before EndPCall. A sort reads it as negative, zero or
            // positive.
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// compare(3, 5) becomes f(self, 3, 5); the table comes first and the two ints keep their
        /// order after it.
        /// </summary>
        public int CallWithSelf(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            // Same read point as in Call.
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for Comparison&lt;int&gt;.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func every pair compares as 0, which a sort treats as equal elements.
            return delegate(int param0, int param1)
            {
                return default(int);
            };

        }
        else if (flag)
        {
            // Keeps self so the comparison runs as f(self, a, b).
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the comparison runs as f(a, b).
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Comparison&lt;int&gt;).
    /// </summary>
    bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    /// <summary>
    /// Forwards the Comparison&lt;int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Func`2<System.Int32, System.Int32>
    class System_Func_int_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Func&lt;int, int&gt;: one int in, one int out.
        /// </summary>
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 4, the Lua call is f(4), and its first result is read as int.
        /// </summary>
        public int Call(int param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            // The conversion of the Lua result to int is done by CheckValue<int>; this method adds
            // no check of its own.
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Called with 4, the Lua call is f(self, 4).
        /// </summary>
        public int CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for Func&lt;int, int&gt;.
    /// </summary>
    public System.Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func every input maps to 0, the default int.
            return delegate(int param0)
            {
                return default(int);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            System.Func<int, int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            System.Func<int, int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Func&lt;int, int&gt;).
    /// </summary>
    bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }

    /// <summary>
    /// Forwards the Func&lt;int, int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Func_int_int(IntPtr L, System.Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.Camera.CameraCallback
    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Camera.CameraCallback: the Camera argument goes to Lua and nothing comes
        /// back.
        /// </summary>
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Camera is the one argument, so the Lua call is f(camera).
        /// </summary>
        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the Lua call is f(self, camera).
        /// </summary>
        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Camera.CameraCallback.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the camera passed in is ignored.
            return delegate(UnityEngine.Camera param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            UnityEngine.Camera.CameraCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.Camera.CameraCallback).
    /// </summary>
    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    /// <summary>
    /// Forwards the CameraCallback o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.Single>
    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;float&gt;: no arguments go in and one float is read back from
        /// Lua.
        /// </summary>
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs as f(), and its first result is read as float.
        /// </summary>
        public float Call()
        {
            func.BeginPCall();
            func.PCall();
            // Read between PCall and EndPCall, like every typed result in this file.
            float ret = func.CheckValue<float>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self); the table is the only argument.
        /// </summary>
        public float CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            float ret = func.CheckValue<float>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;float&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0f.
            return delegate()
            {
                return default(float);
            };

        }
        else if (flag)
        {
            // Keeps self so each read runs as f(self).
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag each read runs as f().
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<float> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;float&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;float&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.Single>
    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;float&gt;: the new value goes to Lua and nothing is read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 0.5f calls f(0.5).
        /// </summary>
        public void Call(float param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 0.5f calls f(self, 0.5).
        /// </summary>
        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;float&gt;, the counterpart of the getter creator above.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func every value handed to the setter is dropped.
            return delegate(float param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the setter calls f(value).
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<float> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;float&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;float&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.Double>
    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;double&gt;: same shape as the float getter, with the result read
        /// as double.
        /// </summary>
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs as f(), and its first result is converted by
        /// CheckValue&lt;double&gt;.
        /// </summary>
        public double Call()
        {
            func.BeginPCall();
            func.PCall();
            double ret = func.CheckValue<double>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public double CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            double ret = func.CheckValue<double>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;double&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0.0.
            return delegate()
            {
                return default(double);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<double> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;double&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;double&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.Double>
    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;double&gt;: one double argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 2.5 calls f(2.5).
        /// </summary>
        public void Call(double param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 2.5 calls f(self, 2.5).
        /// </summary>
        public void CallWithSelf(double param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;double&gt;.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the double passed in is ignored.
            return delegate(double param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<double> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;double&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;double&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.Int32>
    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;int&gt;: no arguments, with the first Lua result read as int.
        /// </summary>
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs as f(); CheckValue&lt;int&gt; turns its first result into the int
        /// returned.
        /// </summary>
        public int Call()
        {
            func.BeginPCall();
            func.PCall();
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public int CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            int ret = func.CheckValue<int>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;int&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0.
            return delegate()
            {
                return default(int);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;int&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.Int32>
    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;int&gt;: one int argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 10 calls f(10).
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 10 calls f(self, 10).
        /// </summary>
        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;int&gt;.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the int passed in is ignored.
            return delegate(int param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<int> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;int&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;int&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.UInt32>
    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;uint&gt;: no arguments, with the first Lua result read as uint.
        /// </summary>
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Turning the Lua result into a uint is left to CheckValue&lt;uint&gt;; this method adds
        /// no range check of its own.
        /// </summary>
        public uint Call()
        {
            func.BeginPCall();
            func.PCall();
            uint ret = func.CheckValue<uint>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self); the result is read the same way as in Call.
        /// </summary>
        public uint CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            uint ret = func.CheckValue<uint>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;uint&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0u.
            return delegate()
            {
                return default(uint);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<uint> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<uint> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;uint&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;uint&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.UInt32>
    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;uint&gt;: one uint argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 7u calls f(7); the uint is pushed through PushGeneric like every other argument.
        /// </summary>
        public void Call(uint param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 7u calls f(self, 7).
        /// </summary>
        public void CallWithSelf(uint param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;uint&gt;.
    /// </summary>
    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the uint passed in is ignored.
            return delegate(uint param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DG.Tweening.Core.DOSetter<uint> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<uint> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;uint&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;uint&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.Int64>
    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;long&gt;: no arguments, with the first Lua result read as long.
        /// </summary>
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Turning the Lua result into a long is left to CheckValue&lt;long&gt;.
        /// </summary>
        public long Call()
        {
            func.BeginPCall();
            func.PCall();
            long ret = func.CheckValue<long>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public long CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            long ret = func.CheckValue<long>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;long&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0L.
            return delegate()
            {
                return default(long);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            DG.Tweening.Core.DOGetter<long> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<long> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;long&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;long&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.Int64>
    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;long&gt;: one long argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 100L calls f(100), with the long pushed through PushGeneric.
        /// </summary>
        public void Call(long param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 100L calls f(self, 100).
        /// </summary>
        public void CallWithSelf(long param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;long&gt;.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the long passed in is ignored.
            return delegate(long param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DG.Tweening.Core.DOSetter<long> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<long> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;long&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;long&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.UInt64>
    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;ulong&gt;: no arguments, with the first Lua result read as
        /// ulong.
        /// </summary>
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Turning the Lua result into a ulong is left to CheckValue&lt;ulong&gt;.
        /// </summary>
        public ulong Call()
        {
            func.BeginPCall();
            func.PCall();
            ulong ret = func.CheckValue<ulong>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public ulong CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            ulong ret = func.CheckValue<ulong>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for DOGetter&lt;ulong&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the getter always reports 0UL.
            return delegate()
            {
                return default(ulong);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DG.Tweening.Core.DOGetter<ulong> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOGetter&lt;ulong&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
    }

    /// <summary>
    /// Forwards the DOGetter&lt;ulong&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.UInt64>
    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;ulong&gt;: one ulong argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting 5UL calls f(5).
        /// </summary>
        public void Call(ulong param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Setting 5UL calls f(self, 5).
        /// </summary>
        public void CallWithSelf(ulong param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for DOSetter&lt;ulong&gt;, the last typed setter creator in this run.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the ulong passed in is ignored.
            return delegate(ulong param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DG.Tweening.Core.DOSetter<ulong> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(DG.Tweening.Core.DOSetter&lt;ulong&gt;).
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
    }

    /// <summary>
    /// Forwards the DOSetter&lt;ulong&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<System.String>
    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;string&gt;: no arguments, with the first Lua result read as
        /// string.
        /// </summary>
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(), and CheckValue&lt;string&gt; reads its first result before
        /// EndPCall.
        /// </summary>
        public string Call()
        {
            func.BeginPCall();
            func.PCall();
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self), with the same read point.
        /// </summary>
        public string CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<System.String>
    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;string&gt;: one string argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting the string abc calls f with that string as its only argument.
        /// </summary>
        public void Call(string param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table, the string moves to the second parameter: f(self, text).
        /// </summary>
        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector2>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Vector2&gt;. Whatever the Lua function returns first is
        /// converted by CheckValue&lt;Vector2&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(), with no arguments pushed.
        /// </summary>
        public UnityEngine.Vector2 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self); the Vector2 is read after PCall and before EndPCall.
        /// </summary>
        public UnityEngine.Vector2 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector2>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Vector2&gt;: the vector goes to Lua as one argument.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a Vector2 calls f(v), with v pushed through PushGeneric.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, v).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector3>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Vector3&gt;: no arguments, with the result read through
        /// CheckValue&lt;Vector3&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); the first result becomes the Vector3 returned.
        /// </summary>
        public UnityEngine.Vector3 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.Vector3 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector3>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Vector3&gt;: one Vector3 argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a Vector3 calls f(v).
        /// </summary>
        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, v).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector4>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Vector4&gt;: no arguments, with the result read through
        /// CheckValue&lt;Vector4&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); its first result becomes the Vector4.
        /// </summary>
        public UnityEngine.Vector4 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.Vector4 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector4>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Vector4&gt;: one Vector4 argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a Vector4 calls f(v).
        /// </summary>
        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, v).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Quaternion>
    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Quaternion&gt;: no arguments, with the result read through
        /// CheckValue&lt;Quaternion&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); its first result becomes the Quaternion.
        /// </summary>
        public UnityEngine.Quaternion Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.Quaternion CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Quaternion>
    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Quaternion&gt;: one Quaternion argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a rotation q calls f(q).
        /// </summary>
        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, q).
        /// </summary>
        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Color>
    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Color&gt;: no arguments, with the result read through
        /// CheckValue&lt;Color&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); its first result becomes the Color.
        /// </summary>
        public UnityEngine.Color Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.Color CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Color>
    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Color&gt;: one Color argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a colour c calls f(c).
        /// </summary>
        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, c).
        /// </summary>
        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Rect>
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;Rect&gt;: no arguments, with the result read through
        /// CheckValue&lt;Rect&gt;.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); its first result becomes the Rect.
        /// </summary>
        public UnityEngine.Rect Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.Rect CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Rect>
    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;Rect&gt;: one Rect argument, nothing read back.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a Rect r calls f(r).
        /// </summary>
        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, r).
        /// </summary>
        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.RectOffset>
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOGetter&lt;RectOffset&gt;. RectOffset is a class, so the getter returns
        /// whatever reference CheckValue&lt;RectOffset&gt; produces from the Lua result.
        /// </summary>
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); its first result becomes the RectOffset.
        /// </summary>
        public UnityEngine.RectOffset Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public UnityEngine.RectOffset CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.RectOffset>
    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for DOSetter&lt;RectOffset&gt;: the RectOffset reference goes to Lua as one
        /// argument.
        /// </summary>
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Setting a RectOffset calls f(offset).
        /// </summary>
        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, offset).
        /// </summary>
        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.TweenCallback`1<System.Single>
    class DG_Tweening_TweenCallback_float_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for TweenCallback&lt;float&gt;: one float argument, nothing read back.
        /// </summary>
        public DG_Tweening_TweenCallback_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 0.25f, the Lua call is f(0.25).
        /// </summary>
        public void Call(float param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 0.25f, the Lua call is f(self, 0.25).
        /// </summary>
        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.TweenCallback
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for the parameterless TweenCallback. Its bodies match the System.Action wrapper,
        /// but the delegate type it serves is separate.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs with no arguments; its results are ignored.
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    //--DG.Tweening.EaseFunction
    class DG_Tweening_EaseFunction_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for EaseFunction: four floats go in and one float comes out.
        /// </summary>
        public DG_Tweening_EaseFunction_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_EaseFunction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with (a, b, c, d), the Lua call is f(a, b, c, d). The four pushes run in
        /// parameter order, so each float keeps its position.
        /// </summary>
        public float Call(float param0, float param1, float param2, float param3)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PushGeneric(param3);
            func.PCall();
            // The first Lua result is read as the eased float before EndPCall.
            float ret = func.CheckValue<float>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// With the table the Lua function gets five arguments: f(self, a, b, c, d).
        /// </summary>
        public float CallWithSelf(float param0, float param1, float param2, float param3)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PushGeneric(param3);
            func.PCall();
            // Same read point as in Call.
            float ret = func.CheckValue<float>();
            func.EndPCall();
            return ret;
        }
    }

    //--DG.Tweening.TweenCallback`1<System.Int32>
    class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for TweenCallback&lt;int&gt;: one int argument, nothing read back.
        /// </summary>
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 2, the Lua call is f(2).
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 2, the Lua call is f(self, 2).
        /// </summary>
        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.Events.UnityAction`1<System.Boolean>
    class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for UnityAction&lt;bool&gt;: one bool argument, nothing read back.
        /// </summary>
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with true, the Lua call is f(true).
        /// </summary>
        public void Call(bool param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with true, the Lua call is f(self, true).
        /// </summary>
        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.Application.AdvertisingIdentifierCallback
    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Application.AdvertisingIdentifierCallback: a string, a bool and a string go
        /// to Lua, and nothing comes back.
        /// </summary>
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(param0, param1, param2), with the three values pushed in declaration
        /// order.
        /// </summary>
        public void Call(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the Lua function gets four arguments, and self comes first.
        /// </summary>
        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.Application.LowMemoryCallback
    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Application.LowMemoryCallback: no arguments, nothing read back.
        /// </summary>
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs as f().
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.Application.LogCallback
    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Application.LogCallback: two strings and a LogType go to Lua, and nothing
        /// comes back.
        /// </summary>
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The LogType enum value is pushed through PushGeneric as the third argument, after the
        /// two strings.
        /// </summary>
        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, param0, param1, param2).
        /// </summary>
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Action`1<System.Boolean>
    class System_Action_bool_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;bool&gt;: same bodies as the UnityAction&lt;bool&gt; wrapper, for
        /// a different delegate type.
        /// </summary>
        public System_Action_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with false, the Lua call is f(false).
        /// </summary>
        public void Call(bool param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with false, the Lua call is f(self, false).
        /// </summary>
        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Func`1<System.Boolean>
    class System_Func_bool_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Func&lt;bool&gt;: no arguments, with the first Lua result read as bool.
        /// </summary>
        public System_Func_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(); CheckValue&lt;bool&gt; reads its first result before EndPCall.
        /// </summary>
        public bool Call()
        {
            func.BeginPCall();
            func.PCall();
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua call is f(self), with the same read point.
        /// </summary>
        public bool CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            return ret;
        }
    }

    //--UnityEngine.AudioClip.PCMReaderCallback
    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for AudioClip.PCMReaderCallback: the float array goes to Lua as one argument.
        /// </summary>
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The array is pushed through PushGeneric as a single argument. Nothing is read back, so
        /// anything the Lua function returns is discarded.
        /// </summary>
        public void Call(float[] param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, data).
        /// </summary>
        public void CallWithSelf(float[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.AudioClip.PCMSetPositionCallback
    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for AudioClip.PCMSetPositionCallback: one int argument, nothing read back.
        /// </summary>
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 1024, the Lua call is f(1024).
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 1024, the Lua call is f(self, 1024).
        /// </summary>
        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Action`1<UnityEngine.AsyncOperation>
    class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;AsyncOperation&gt;: the operation object goes to Lua and nothing
        /// comes back.
        /// </summary>
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(op).
        /// </summary>
        public void Call(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, op).
        /// </summary>
        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.RectTransform.ReapplyDrivenProperties
    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for RectTransform.ReapplyDrivenProperties: the RectTransform goes to Lua as one
        /// argument.
        /// </summary>
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(rectTransform).
        /// </summary>
        public void Call(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, rectTransform).
        /// </summary>
        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--ICSharpCode.SharpZipLib.ZipHandler.ProcessChange
    class ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for ZipHandler.ProcessChange: one float argument, nothing read back.
        /// </summary>
        public ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event(LuaFunction func) : base(func) { }
        public ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 0.5f, the Lua call is f(0.5).
        /// </summary>
        public void Call(float param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 0.5f, the Lua call is f(self, 0.5).
        /// </summary>
        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete
    class ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for ZipHandler.ProcessComplete: a bool and a string go to Lua, and nothing comes
        /// back.
        /// </summary>
        public ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event(LuaFunction func) : base(func) { }
        public ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The bool is pushed before the string, so the Lua call is f(param0, param1) in
        /// declaration order.
        /// </summary>
        public void Call(bool param0, string param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, param0, param1).
        /// </summary>
        public void CallWithSelf(bool param0, string param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Action`1<NotiData>
    class System_Action_NotiData_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;NotiData&gt;: the NotiData value goes to Lua through PushGeneric
        /// and nothing comes back.
        /// </summary>
        public System_Action_NotiData_Event(LuaFunction func) : base(func) { }
        public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(data).
        /// </summary>
        public void Call(NotiData param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, data).
        /// </summary>
        public void CallWithSelf(NotiData param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Action`1<UnityEngine.Object[]>
    class System_Action_UnityEngine_Objects_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;UnityEngine.Object[]&gt;: the whole array is pushed as one
        /// argument.
        /// </summary>
        public System_Action_UnityEngine_Objects_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(objects), with the array passed as a single value rather than spread
        /// out.
        /// </summary>
        public void Call(UnityEngine.Object[] param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, objects).
        /// </summary>
        public void CallWithSelf(UnityEngine.Object[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--System.Action`1<System.String>
    class System_Action_string_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;string&gt;: one string argument, nothing read back.
        /// </summary>
        public System_Action_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(text).
        /// </summary>
        public void Call(string param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, text).
        /// </summary>
        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    //--EcEventListener.EcEventListenerDelegate
    class EcEventListener_EcEventListenerDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for EcEventListener.EcEventListenerDelegate: a GameObject and a BaseEventData go
        /// to Lua, and nothing comes back.
        /// </summary>
        public EcEventListener_EcEventListenerDelegate_Event(LuaFunction func) : base(func) { }
        public EcEventListener_EcEventListenerDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The GameObject is pushed first and the event data second, so the Lua call is f(go,
        /// eventData).
        /// </summary>
        public void Call(UnityEngine.GameObject param0, UnityEngine.EventSystems.BaseEventData param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, go, eventData).
        /// </summary>
        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.EventSystems.BaseEventData param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    //--EcEventListener.EcDragEventListenerDelegate
    class EcEventListener_EcDragEventListenerDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for EcEventListener.EcDragEventListenerDelegate: the same as the listener above,
        /// except the second argument is typed as PointerEventData.
        /// </summary>
        public EcEventListener_EcDragEventListenerDelegate_Event(LuaFunction func) : base(func) { }
        public EcEventListener_EcDragEventListenerDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(go, pointerData).
        /// </summary>
        public void Call(UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, go, pointerData).
        /// </summary>
        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    //--UnityEngine.Canvas.WillRenderCanvases
    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Canvas.WillRenderCanvases: no arguments, nothing read back.
        /// </summary>
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua function runs as f().
        /// </summary>
        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// The Lua call is f(self).
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Canvas.WillRenderCanvases. It picks among the same three outcomes as every
    /// creator here: a no-op for null func, a self-passing wrapper, or a plain one.
    /// </summary>
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func still yields a callable delegate; invoking it does nothing.
        if (func == null)
        {
            return delegate()
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self so each invocation runs as f(self).
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
            UnityEngine.Canvas.WillRenderCanvases result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the wrapper holds only func, and self is dropped.
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
            UnityEngine.Canvas.WillRenderCanvases result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.Canvas.WillRenderCanvases).
    /// </summary>
    bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases), L, pos);
    }

    /// <summary>
    /// Forwards the WillRenderCanvases o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.UI.InputField.OnValidateInput
    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for InputField.OnValidateInput: a string, an int and a char go to Lua, and one
        /// char is read back.
        /// </summary>
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with (text, index, ch), the Lua call is f(text, index, ch), and its first result
        /// is read as the char to return.
        /// </summary>
        public char Call(string param0, int param1, char param2)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            // The conversion of the Lua result to char is done by CheckValue<char>, between PCall
            // and EndPCall.
            char ret = func.CheckValue<char>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// With the table the Lua function gets four arguments: f(self, text, index, ch).
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PushGeneric(param2);
            func.PCall();
            char ret = func.CheckValue<char>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for InputField.OnValidateInput.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func every input yields default(char), the char with code 0.
            return delegate(string param0, int param1, char param2)
            {
                return default(char);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            UnityEngine.UI.InputField.OnValidateInput result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.UI.InputField.OnValidateInput).
    /// </summary>
    bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }

    /// <summary>
    /// Forwards the OnValidateInput o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.Events.UnityAction`1<System.String>
    class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for UnityAction&lt;string&gt;: one string argument, nothing read back.
        /// </summary>
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(text).
        /// </summary>
        public void Call(string param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, text).
        /// </summary>
        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction&lt;string&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the string passed in is ignored.
            return delegate(string param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func, self);
            UnityEngine.Events.UnityAction<string> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func);
            UnityEngine.Events.UnityAction<string> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.Events.UnityAction&lt;string&gt;).
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string>), L, pos);
    }

    /// <summary>
    /// Forwards the UnityAction&lt;string&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityEngine.Events.UnityAction<string> o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.Events.UnityAction`1<UnityEngine.Vector2>
    class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for UnityAction&lt;Vector2&gt;: one Vector2 argument, nothing read back.
        /// </summary>
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(v).
        /// </summary>
        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, v).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction&lt;Vector2&gt;.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the vector passed in is ignored.
            return delegate(UnityEngine.Vector2 param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against
    /// typeof(UnityEngine.Events.UnityAction&lt;UnityEngine.Vector2&gt;).
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), L, pos);
    }

    /// <summary>
    /// Forwards the UnityAction&lt;Vector2&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`2<UnityEngine.EventSystems.PointerEventData, System.String>
    class System_Action_UnityEngine_EventSystems_PointerEventData_string_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;PointerEventData, string&gt;: two arguments go to Lua and nothing
        /// comes back.
        /// </summary>
        public System_Action_UnityEngine_EventSystems_PointerEventData_string_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_EventSystems_PointerEventData_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The pointer data is pushed before the string, so the Lua call is f(eventData, text).
        /// </summary>
        public void Call(UnityEngine.EventSystems.PointerEventData param0, string param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, eventData, text).
        /// </summary>
        public void CallWithSelf(UnityEngine.EventSystems.PointerEventData param0, string param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;PointerEventData, string&gt;.
    /// </summary>
    public System.Action<UnityEngine.EventSystems.PointerEventData, string> System_Action_UnityEngine_EventSystems_PointerEventData_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func both arguments are ignored.
            return delegate(UnityEngine.EventSystems.PointerEventData param0, string param1)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_UnityEngine_EventSystems_PointerEventData_string_Event target = new System_Action_UnityEngine_EventSystems_PointerEventData_string_Event(func, self);
            System.Action<UnityEngine.EventSystems.PointerEventData, string> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            System_Action_UnityEngine_EventSystems_PointerEventData_string_Event target = new System_Action_UnityEngine_EventSystems_PointerEventData_string_Event(func);
            System.Action<UnityEngine.EventSystems.PointerEventData, string> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against
    /// typeof(System.Action&lt;UnityEngine.EventSystems.PointerEventData, string&gt;).
    /// </summary>
    bool Check_System_Action_UnityEngine_EventSystems_PointerEventData_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.EventSystems.PointerEventData, string>), L, pos);
    }

    /// <summary>
    /// Forwards the delegate o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_UnityEngine_EventSystems_PointerEventData_string(IntPtr L, System.Action<UnityEngine.EventSystems.PointerEventData, string> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`2<UnityEngine.Transform, System.Object>
    class System_Action_UnityEngine_Transform_object_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;Transform, object&gt;: a Transform and an arbitrary object go to
        /// Lua, and nothing comes back.
        /// </summary>
        public System_Action_UnityEngine_Transform_object_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Transform_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The object argument goes through PushGeneric with the static type object. The Lua call
        /// is f(transform, value).
        /// </summary>
        public void Call(UnityEngine.Transform param0, object param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, transform, value).
        /// </summary>
        public void CallWithSelf(UnityEngine.Transform param0, object param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;Transform, object&gt;.
    /// </summary>
    public System.Action<UnityEngine.Transform, object> System_Action_UnityEngine_Transform_object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func both arguments are ignored.
            return delegate(UnityEngine.Transform param0, object param1)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_UnityEngine_Transform_object_Event target = new System_Action_UnityEngine_Transform_object_Event(func, self);
            System.Action<UnityEngine.Transform, object> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            System_Action_UnityEngine_Transform_object_Event target = new System_Action_UnityEngine_Transform_object_Event(func);
            System.Action<UnityEngine.Transform, object> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Action&lt;UnityEngine.Transform, object&gt;).
    /// </summary>
    bool Check_System_Action_UnityEngine_Transform_object(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Transform, object>), L, pos);
    }

    /// <summary>
    /// Forwards the delegate o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_UnityEngine_Transform_object(IntPtr L, System.Action<UnityEngine.Transform, object> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`1<UnityEngine.Transform>
    class System_Action_UnityEngine_Transform_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;Transform&gt;: one Transform argument, nothing read back.
        /// </summary>
        public System_Action_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(transform).
        /// </summary>
        public void Call(UnityEngine.Transform param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, transform).
        /// </summary>
        public void CallWithSelf(UnityEngine.Transform param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;Transform&gt;.
    /// </summary>
    public System.Action<UnityEngine.Transform> System_Action_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the Transform passed in is ignored.
            return delegate(UnityEngine.Transform param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_UnityEngine_Transform_Event target = new System_Action_UnityEngine_Transform_Event(func, self);
            System.Action<UnityEngine.Transform> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            System_Action_UnityEngine_Transform_Event target = new System_Action_UnityEngine_Transform_Event(func);
            System.Action<UnityEngine.Transform> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Action&lt;UnityEngine.Transform&gt;).
    /// </summary>
    bool Check_System_Action_UnityEngine_Transform(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Transform>), L, pos);
    }

    /// <summary>
    /// Forwards the Action&lt;Transform&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_UnityEngine_Transform(IntPtr L, System.Action<UnityEngine.Transform> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`2<System.Int32, UnityEngine.GameObject>
    class System_Action_int_UnityEngine_GameObject_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;int, GameObject&gt;: an int and a GameObject go to Lua, and
        /// nothing comes back.
        /// </summary>
        public System_Action_int_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_int_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with (3, go), the Lua call is f(3, go); the int is pushed first.
        /// </summary>
        public void Call(int param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with (3, go), the Lua call is f(self, 3, go).
        /// </summary>
        public void CallWithSelf(int param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;int, GameObject&gt;.
    /// </summary>
    public System.Action<int, UnityEngine.GameObject> System_Action_int_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func both arguments are ignored.
            return delegate(int param0, UnityEngine.GameObject param1)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_int_UnityEngine_GameObject_Event target = new System_Action_int_UnityEngine_GameObject_Event(func, self);
            System.Action<int, UnityEngine.GameObject> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            System_Action_int_UnityEngine_GameObject_Event target = new System_Action_int_UnityEngine_GameObject_Event(func);
            System.Action<int, UnityEngine.GameObject> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Action&lt;int, UnityEngine.GameObject&gt;).
    /// </summary>
    bool Check_System_Action_int_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, UnityEngine.GameObject>), L, pos);
    }

    /// <summary>
    /// Forwards the delegate o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_int_UnityEngine_GameObject(IntPtr L, System.Action<int, UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    //--System.Action`1<UnityEngine.GameObject>
    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Action&lt;GameObject&gt;: one GameObject argument, nothing read back.
        /// </summary>
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(go).
        /// </summary>
        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, go).
        /// </summary>
        public void CallWithSelf(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for Action&lt;GameObject&gt;.
    /// </summary>
    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the GameObject passed in is ignored.
            return delegate(UnityEngine.GameObject param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func, self);
            System.Action<UnityEngine.GameObject> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Action&lt;UnityEngine.GameObject&gt;).
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }

    /// <summary>
    /// Forwards the Action&lt;GameObject&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.AnimationState.TrackEntryDelegate
    class Spine_AnimationState_TrackEntryDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for AnimationState.TrackEntryDelegate: the TrackEntry goes to Lua and nothing
        /// comes back.
        /// </summary>
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(entry).
        /// </summary>
        public void Call(Spine.TrackEntry param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, entry).
        /// </summary>
        public void CallWithSelf(Spine.TrackEntry param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for AnimationState.TrackEntryDelegate.
    /// </summary>
    public Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the TrackEntry passed in is ignored.
            return delegate(Spine.TrackEntry param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func, self);
            Spine.AnimationState.TrackEntryDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func);
            Spine.AnimationState.TrackEntryDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.AnimationState.TrackEntryDelegate).
    /// </summary>
    bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the TrackEntryDelegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L, Spine.AnimationState.TrackEntryDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.AnimationState.TrackEntryEventDelegate
    class Spine_AnimationState_TrackEntryEventDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for AnimationState.TrackEntryEventDelegate: a TrackEntry and an Event go to Lua,
        /// and nothing comes back.
        /// </summary>
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The entry is pushed before the event, so the Lua call is f(entry, e).
        /// </summary>
        public void Call(Spine.TrackEntry param0, Spine.Event param1)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, entry, e).
        /// </summary>
        public void CallWithSelf(Spine.TrackEntry param0, Spine.Event param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PushGeneric(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for AnimationState.TrackEntryEventDelegate.
    /// </summary>
    public Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func both arguments are ignored.
            return delegate(Spine.TrackEntry param0, Spine.Event param1)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func, self);
            Spine.AnimationState.TrackEntryEventDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func);
            Spine.AnimationState.TrackEntryEventDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.AnimationState.TrackEntryEventDelegate).
    /// </summary>
    bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryEventDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the TrackEntryEventDelegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, Spine.AnimationState.TrackEntryEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate
    class Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for SkeletonGraphic.SkeletonRendererDelegate: the SkeletonGraphic goes to Lua
        /// and nothing comes back.
        /// </summary>
        public Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(graphic).
        /// </summary>
        public void Call(Spine.Unity.SkeletonGraphic param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, graphic).
        /// </summary>
        public void CallWithSelf(Spine.Unity.SkeletonGraphic param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SkeletonGraphic.SkeletonRendererDelegate, a different delegate type from the
    /// SkeletonRenderer one further down despite the shared name.
    /// </summary>
    public Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the SkeletonGraphic passed in is ignored.
            return delegate(Spine.Unity.SkeletonGraphic param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event(func, self);
            Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate).
    /// </summary>
    bool Check_Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the delegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.Unity.UpdateBonesDelegate
    class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for UpdateBonesDelegate: the ISkeletonAnimation goes to Lua and nothing comes
        /// back.
        /// </summary>
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The argument is pushed through PushGeneric with its interface type as the static type.
        /// The Lua call is f(animation).
        /// </summary>
        public void Call(Spine.Unity.ISkeletonAnimation param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, animation).
        /// </summary>
        public void CallWithSelf(Spine.Unity.ISkeletonAnimation param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UpdateBonesDelegate.
    /// </summary>
    public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the animation passed in is ignored.
            return delegate(Spine.Unity.ISkeletonAnimation param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func, self);
            Spine.Unity.UpdateBonesDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func);
            Spine.Unity.UpdateBonesDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.Unity.UpdateBonesDelegate).
    /// </summary>
    bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the UpdateBonesDelegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L, Spine.Unity.UpdateBonesDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.Unity.MeshGeneratorDelegate
    class Spine_Unity_MeshGeneratorDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for MeshGeneratorDelegate: the MeshGeneratorBuffers value goes to Lua and
        /// nothing comes back.
        /// </summary>
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(buffers).
        /// </summary>
        public void Call(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, buffers).
        /// </summary>
        public void CallWithSelf(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for MeshGeneratorDelegate.
    /// </summary>
    public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the buffers passed in are ignored.
            return delegate(Spine.Unity.MeshGeneratorBuffers param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func, self);
            Spine.Unity.MeshGeneratorDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func);
            Spine.Unity.MeshGeneratorDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.Unity.MeshGeneratorDelegate).
    /// </summary>
    bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the MeshGeneratorDelegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L, Spine.Unity.MeshGeneratorDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.Unity.SkeletonRenderer.InstructionDelegate
    class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for SkeletonRenderer.InstructionDelegate: the SkeletonRendererInstruction goes
        /// to Lua and nothing comes back.
        /// </summary>
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(instruction).
        /// </summary>
        public void Call(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, instruction).
        /// </summary>
        public void CallWithSelf(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SkeletonRenderer.InstructionDelegate.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the instruction passed in is ignored.
            return delegate(Spine.Unity.SkeletonRendererInstruction param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate).
    /// </summary>
    bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the InstructionDelegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.InstructionDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate
    class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for SkeletonRenderer.SkeletonRendererDelegate: the SkeletonRenderer goes to Lua
        /// and nothing comes back.
        /// </summary>
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The Lua call is f(renderer).
        /// </summary>
        public void Call(Spine.Unity.SkeletonRenderer param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table the call is f(self, renderer).
        /// </summary>
        public void CallWithSelf(Spine.Unity.SkeletonRenderer param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for SkeletonRenderer.SkeletonRendererDelegate, keyed separately from the
    /// SkeletonGraphic delegate of the same short name.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the renderer passed in is ignored.
            return delegate(Spine.Unity.SkeletonRenderer param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against
    /// typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate).
    /// </summary>
    bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the delegate o to ToLua.Push as is.
    /// </summary>
    void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o)
    {
        ToLua.Push(L, o);
    }

    //--System.Func`2<System.String, System.Boolean>
    class System_Func_string_bool_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for Func&lt;string, bool&gt;: one string in, one bool out.
        /// </summary>
        public System_Func_string_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with a string s, the Lua call is f(s), and its first result is read as bool.
        /// </summary>
        public bool Call(string param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            // The bool is read after PCall and before EndPCall, like every typed result here.
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// With the table the call is f(self, s).
        /// </summary>
        public bool CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            bool ret = func.CheckValue<bool>();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Creator for Func&lt;string, bool&gt;.
    /// </summary>
    public System.Func<string, bool> System_Func_string_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func every string yields false, the default bool.
            return delegate(string param0)
            {
                return default(bool);
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            System_Func_string_bool_Event target = new System_Func_string_bool_Event(func, self);
            System.Func<string, bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag the table is dropped.
            System_Func_string_bool_Event target = new System_Func_string_bool_Event(func);
            System.Func<string, bool> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(System.Func&lt;string, bool&gt;).
    /// </summary>
    bool Check_System_Func_string_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<string, bool>), L, pos);
    }

    /// <summary>
    /// Forwards the Func&lt;string, bool&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_System_Func_string_bool(IntPtr L, System.Func<string, bool> o)
    {
        ToLua.Push(L, o);
    }

    //--UnityEngine.Events.UnityAction`1<System.Single>
    class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
    {
        /// <summary>
        /// Wrapper for UnityAction&lt;float&gt;: one float argument, nothing read back.
        /// </summary>
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Called with 0.75f, the Lua call is f(0.75).
        /// </summary>
        public void Call(float param0)
        {
            func.BeginPCall();
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Called with 0.75f, the Lua call is f(self, 0.75).
        /// </summary>
        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushGeneric(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Creator for UnityAction&lt;float&gt;, the last type in each of Register's four lists.
    /// </summary>
    public UnityEngine.Events.UnityAction<float> UnityEngine_Events_UnityAction_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func the float passed in is ignored.
            return delegate(float param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Keeps self for CallWithSelf.
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func, self);
            UnityEngine.Events.UnityAction<float> result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag, only func is kept.
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
            UnityEngine.Events.UnityAction<float> result = target.Call;
            // Records Call's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Tests the value at pos against typeof(UnityEngine.Events.UnityAction&lt;float&gt;).
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<float>), L, pos);
    }

    /// <summary>
    /// Forwards the UnityAction&lt;float&gt; o to ToLua.Push as is.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_float(IntPtr L, UnityEngine.Events.UnityAction<float> o)
    {
        ToLua.Push(L, o);
    }
}

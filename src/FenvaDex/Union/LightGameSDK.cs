using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// LightGameSDK 入口：初始化、初始化回调、隐私政策回调和广告管理器
    /// </summary>
    public sealed class LightGameSDK
    {
        /// <summary>
        /// The native SDK class; every call below is a static call on it.
        /// </summary>
        private static AndroidJavaClass sdkClass = new AndroidJavaClass("com.ss.union.gamecommon.LGSDK");

        /// <summary>
        /// 初始化SDK，须在主线程调用；native errors (a missing appID included) are thrown to the
        /// caller.
        /// </summary>
        /// <param name="config">LightGameConfig.Builder.Build() 的结果</param>
        public static void Init(LightGameConfig config)
        {
            sdkClass.CallStatic("init", GetActivity(), config.Handle);
        }

        /// <summary>
        /// 当前的 Unity Activity
        /// </summary>
        internal static AndroidJavaObject GetActivity()
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        }

        /// <summary>
        /// 添加初始化回调；SDK已初始化时立即回调。The callback reaches the game on the Unity thread.
        /// </summary>
        public void AddSdkInitCallback(ILGSdkInitCallback callback)
        {
            sdkClass.CallStatic("addSdkInitCallback", new LGSdkInitCallback(callback));
        }

        /// <summary>
        /// 用户同意隐私政策时，SDK 向游戏要需申请的权限
        /// </summary>
        public void SetPrivacyPolicyCallback(ILGPrivacyPolicyCallback callback)
        {
            sdkClass.CallStatic("setPrivacyPolicyCallback", new LGPrivacyPolicyCallback(callback));
        }

        /// <summary>
        /// 广告管理器，SDK初始化成功后使用
        /// </summary>
        public LGAdManager GetADManager()
        {
            return new LGAdManager(sdkClass.CallStatic<AndroidJavaObject>("getAdManager"));
        }

        // 初始化回调
        sealed class LGSdkInitCallback : AndroidJavaProxy
        {
            readonly ILGSdkInitCallback callback;
            public LGSdkInitCallback(ILGSdkInitCallback callback) : base("com.ss.union.gamecommon.LGSDK$SdkInitCallback")
            {
                this.callback = callback;
            }

            public void onInitSuccess()
            {
                Debug.Log("AndroidJavaProxy onInitSuccess....");
                UnityDispatcher.PostTask(() => callback.OnInitSuccess());
            }
        }

        // 隐私政策回调: Java waits for the answer, so it is asked on the calling thread.
        sealed class LGPrivacyPolicyCallback : AndroidJavaProxy
        {
            readonly ILGPrivacyPolicyCallback callback;
            public LGPrivacyPolicyCallback(ILGPrivacyPolicyCallback callback) : base("com.ss.union.gamecommon.LGSDK$PrivacyPolicyCallback")
            {
                this.callback = callback;
            }

            public string[] onUserAgree()
            {
                return callback.onUserAgree();
            }
        }
    }
}

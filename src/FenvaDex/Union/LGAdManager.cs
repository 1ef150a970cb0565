/*
 * Wraps the native ad manager that LightGameSDK.GetADManager returns. LoadRewardVideoAd passes the
 * current activity, the DTO's native object and a listener proxy to the native loader. The proxy
 * logs each result and posts it to UnityDispatcher, so the game's callback runs in the
 * dispatcher's next Update rather than on the thread the SDK calls from.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 广告管理器
    /// </summary>
    public sealed class LGAdManager
    {
        private AndroidJavaObject adManager;

        internal LGAdManager(AndroidJavaObject adManager)
        {
            this.adManager = adManager;
        }

        /// <summary>
        /// 加载激励视频广告；结果在 Unity 线程回调 OnRewardVideoAdLoad（LGRewardVideoAd）或 OnError
        /// </summary>
        public void LoadRewardVideoAd(LGRewardVideoAdDTO rewardVideoAdDTO, ILGRewardVideoAdCallback callback)
        {
            // AndroidJavaObject.Call resolves the Java method by this name and argument list, so
            // the order activity, DTO, listener matters. The DTO's setters write straight into its
            // native object, so they must be called before this call.
            adManager.Call("loadRewardVideoAd", new object[] { LightGameSDK.GetActivity(), rewardVideoAdDTO.Handle, new LGRewardVideoAdListener(callback) });
        }

        // 激励视频加载回调
        sealed class LGRewardVideoAdListener : AndroidJavaProxy
        {
            readonly ILGRewardVideoAdCallback callback;
            /// <summary>
            /// The base name is the Java interface this proxy implements. Unity matches incoming
            /// calls by Java method name, so onError and onRewardVideoAdLoad must keep these exact
            /// names.
            /// </summary>
            public LGRewardVideoAdListener(ILGRewardVideoAdCallback callback) : base("com.ss.union.sdk.ad.LGAdManager$RewardVideoAdListener")
            {
                this.callback = callback;
            }

            public void onError(int code, string message)
            {
                Debug.Log("AndroidJavaProxy onError.... " + code + "," + message);
                UnityDispatcher.PostTask(() => callback.OnError(code, message));
            }

            public void onRewardVideoAdLoad(AndroidJavaObject ad)
            {
                Debug.Log("AndroidJavaProxy onRewardVideoAdLoad....");
                // The native ad is wrapped when the posted task runs, not when the SDK calls.
                UnityDispatcher.PostTask(() => callback.OnRewardVideoAdLoad(new LGRewardVideoAd(ad)));
            }
        }
    }
}

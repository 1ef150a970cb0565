/*
 * Wraps a Java reward-video ad object so Unity code can show it, attach callbacks and read its
 * interaction type through JNI calls. Both show methods fetch the current activity from
 * LightGameSDK and post the Java show call onto the Android UI thread with runOnUiThread, so they
 * can be called from the Unity thread. SetInteractionCallback and SetDownloadCallback hand Java a
 * proxy object. The nested interaction proxy receives each Java event and forwards it to the
 * game's ILGRewardAdInteractionCallback, either posted through UnityDispatcher or invoked at once,
 * depending on the flag given at registration. GetInteractionType turns the index of the returned
 * Java enum into LGAdInteractionType.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 激励视频广告
    /// </summary>
    public sealed class LGRewardVideoAd : IDisposable
    {
        /// <summary>
        /// Java-side ad handle that every method calls into. The two show methods return early when
        /// it is null.
        /// </summary>
        private AndroidJavaObject rewardVideoAdObj;

        /// <summary>
        /// Internal, so instances can only be created inside this assembly. The handle is stored as
        /// given, null included.
        /// </summary>
        internal LGRewardVideoAd(AndroidJavaObject rewardVideoAdObj)
        {
            this.rewardVideoAdObj = rewardVideoAdObj;
        }

        /// <summary>
        /// 请在SDK初始化（LightGameSDK.Init）成功后，且在界面的主线程中调用
        /// </summary>
        public void ShowRewardVideoAd()
        {
            // A null handle means there is no ad to show, so the call does nothing and posts no
            // work to the UI thread.
            if (rewardVideoAdObj == null)
            {
                return;
            }
            // The activity is fetched on the calling thread and captured by the runnable, so the
            // later Java call receives this same activity as its argument.
            AndroidJavaObject ac = LightGameSDK.GetActivity();
            // The delegate body does not run here. It runs later on the Android UI thread, after
            // runOnUiThread picks up the runnable.
            AndroidJavaRunnable run = delegate ()
            {
                rewardVideoAdObj.Call("showRewardVideoAd", new object[] { ac });
            };
            // Returns right after posting, so the ad appears asynchronously and any failure inside
            // the Java call is not seen by the caller.
            ac.Call("runOnUiThread", new object[] { run });
        }

        /// <summary>
        /// Uses the same UI-thread posting as ShowRewardVideoAd. It also passes the Java scene
        /// constant chosen from the enum and the free-form scene string to the three-argument Java
        /// show call.
        /// </summary>
        public void ShowRewardAdWithScene(LGBURitSceneType type, string scene)
        {
            if (rewardVideoAdObj == null)
            {
                return;
            }
            AndroidJavaObject ac = LightGameSDK.GetActivity();

            AndroidJavaObject ritScenes;
            // Handle to the nested Java RitScenes class. Each case below reads one of its static
            // fields by name.
            var jcRitScenes = new AndroidJavaClass("com.fenvadex.sdk.openadsdk.TTAdConstant$RitScenes");
            // Each enum value maps one-to-one to a static field. For example,
            // BURitSceneType_game_finish_rewards reads GAME_FINISH_REWARDS. A new enum value needs
            // a new case here, or it reaches the default and throws.
            switch (type)
            {
                case LGBURitSceneType.BURitSceneType_custom:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("CUSTOMIZE_SCENES");
                    break;
                case LGBURitSceneType.BURitSceneType_home_open_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_OPEN_BONUS");
                    break;
                case LGBURitSceneType.BURitSceneType_home_svip_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_SVIP_BONUS");
                    break;
                case LGBURitSceneType.BURitSceneType_home_get_props:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_GET_PROPS");
                    break;
                case LGBURitSceneType.BURitSceneType_home_try_props:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_TRY_PROPS");
                    break;
                case LGBURitSceneType.BURitSceneType_home_get_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_GET_BONUS");
                    break;
                case LGBURitSceneType.BURitSceneType_home_gift_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("HOME_GIFT_BONUS");
                    break;
                case LGBURitSceneType.BURitSceneType_game_start_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("GAME_START_BONUS");
                    break;
                case LGBURitSceneType.BURitSceneType_game_reduce_waiting:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("GAME_REDUCE_WAITING");
                    break;
                case LGBURitSceneType.BURitSceneType_game_more_opportunities:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("GAME_MORE_OPPORTUNITIES");
                    break;
                case LGBURitSceneType.BURitSceneType_game_finish_rewards:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("GAME_FINISH_REWARDS");
                    break;
                case LGBURitSceneType.BURitSceneType_game_gift_bonus:
                    ritScenes = jcRitScenes.GetStatic<AndroidJavaObject>("GAME_GIFT_BONUS");
                    break;
                default:
                    // Thrown before anything is posted to the UI thread, so an unmapped scene type
                    // shows no ad.
                    throw new NotSupportedException(string.Format("Unknown LGBURitSceneType: {0}", type));
            }
            AndroidJavaRunnable run = delegate ()
            {
                // ritScenes and scene are captured by the closure. The scene string is passed
                // through as given.
                rewardVideoAdObj.Call("showRewardVideoAd", new object[] { ac, ritScenes, scene });
            };
            ac.Call("runOnUiThread", new object[] { run });
        }

        /// <summary>
        /// 设置广告互动回调
        /// </summary>
        /// <param name="interactionCallback">回调实例</param>
        /// <param name="red_package_scene">传true时，说明是红包场景，需要touchID回调</param>
        public void SetInteractionCallback(ILGRewardAdInteractionCallback interactionCallback, bool red_package_scene)
        {
            // The proxy is what Java holds and calls into; with red_package_scene true it invokes
            // the game callback directly on the Java thread instead of posting to Unity.
            LGRewardAdInteractionCallback proxy = new LGRewardAdInteractionCallback(interactionCallback, red_package_scene);
            // Java keeps this proxy and calls its lowercase methods, such as onAdShow or
            // onRewardVerify, by name.
            rewardVideoAdObj.Call("setInteractionCallback", new object[] { proxy });
        }

        public void SetDownloadCallback(ILGAppDownloadCallback downloadCallback)
        {
            // Wraps the game's download callback in a proxy Java can call. A new proxy is built on
            // every call and replaces the earlier registration on the Java side.
            LGAppDownloadCallback proxy = new LGAppDownloadCallback(downloadCallback);
            rewardVideoAdObj.Call("setDownloadCallback", new object[] { proxy });
        }

        /// <summary>
        /// 获取广告的交互类型
        /// </summary>
        /// <returns>返回交互类型</returns>
        public LGAdInteractionType GetInteractionType()
        {

            // Java returns an enum object. A null result gives UNKNOWN without reading any index.
            AndroidJavaObject adInteractionObj = rewardVideoAdObj.Call<AndroidJavaObject>("getInteractionType", new object[] { });
            if (adInteractionObj != null)
            {
                // Reads the Java enum's index, which Obj2InteractionType maps. For example, 3
                // becomes LANDING_PAGE.
                int index = adInteractionObj.Call<int>("getIndex", new object[] { });
                return Obj2InteractionType(index);
            }
            return LGAdInteractionType.UNKNOWN;
        }

        /// <summary>
        /// 开发者主动弹出下载弹窗
        /// </summary>
        /// <param name="show"></param>
        public void SetShowDownLoadBar(bool show)
        {
            rewardVideoAdObj.Call("setShowDownLoadBar", new object[] { show });
        }

        /// <summary>
        /// Maps indices 2 to 5 to BROWSER, LANDING_PAGE, DOWNLOAD and DIAL. Any other value, such
        /// as 0, 1 or 6, falls through to UNKNOWN.
        /// </summary>
        private LGAdInteractionType Obj2InteractionType(int index)
        {
            switch (index)
            {
                case 2:
                    return LGAdInteractionType.BROWSER;
                case 3:
                    return LGAdInteractionType.LANDING_PAGE;
                case 4:
                    return LGAdInteractionType.DOWNLOAD;
                case 5:
                    return LGAdInteractionType.DIAL;
            }
            return LGAdInteractionType.UNKNOWN;
        }

        public void Dispose()
        {
        }


        // 广告互动回调
        sealed class LGRewardAdInteractionCallback : AndroidJavaProxy
        {
            /// <summary>
            /// Game callback that receives every event Java reports through this proxy.
            /// </summary>
            readonly ILGRewardAdInteractionCallback callback;
            /// <summary>
            /// Fixed per registration. When false, each event is posted to UnityDispatcher. When
            /// true, the callback is invoked on the thread Java calls from.
            /// </summary>
            readonly bool redPackageScene;
            /// <summary>
            /// Binds the proxy to the Java InteractionCallback interface named in the base call.
            /// The lowercase method names below must match that interface for Java to reach them.
            /// </summary>
            public LGRewardAdInteractionCallback(ILGRewardAdInteractionCallback callback, bool red_scene) : base("com.ss.union.sdk.ad.type.LGRewardVideoAd$InteractionCallback")
            {
                this.callback = callback;
                redPackageScene = red_scene;
            }

            public void onAdShow()
            {
                // Each event first logs the flag and then dispatches. The same two-branch pattern
                // repeats in every method below.
                Debug.Log("AndroidJavaProxy onAdShow.... " + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    // The lambda captures the callback field, so the game sees the event only
                    // later, when UnityDispatcher runs the posted task.
                    UnityDispatcher.PostTask(() => callback.OnAdShow());
                }
                else
                {
                    // Runs synchronously on the Java calling thread, so the Java side waits until
                    // the game callback returns.
                    callback.OnAdShow();
                }
            }

            public void onAdVideoBarClick()
            {
                Debug.Log("AndroidJavaProxy onAdVideoBarClick...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    UnityDispatcher.PostTask(() => callback.OnAdVideoBarClick());
                }
                else
                {
                    callback.OnAdVideoBarClick();
                }
            }

            public void onAdClose()
            {
                Debug.Log("AndroidJavaProxy onAdClose...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    UnityDispatcher.PostTask(() => callback.OnAdClose());
                }
                else
                {
                    callback.OnAdClose();
                }
            }

            public void onVideoComplete()
            {
                Debug.Log("AndroidJavaProxy onVideoComplete...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    UnityDispatcher.PostTask(() => callback.OnVideoComplete());
                }
                else
                {
                    callback.OnVideoComplete();
                }
            }

            public void onVideoError()
            {
                Debug.Log("AndroidJavaProxy onVideoError...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    UnityDispatcher.PostTask(() => callback.OnVideoError());
                }
                else
                {
                    callback.OnVideoError();
                }
            }

            public void onRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
            {
                Debug.Log("AndroidJavaProxy onRewardVerify...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    // The three reward values are captured in the lambda, so they reach the game
                    // unchanged even though delivery is deferred.
                    UnityDispatcher.PostTask(() => callback.OnRewardVerify(rewardVerify, rewardAmount, rewardName));
                }
                else
                {
                    callback.OnRewardVerify(rewardVerify, rewardAmount, rewardName);
                }
            }

            public void onSkippedVideo()
            {
                Debug.Log("AndroidJavaProxy onSkippedVideo...." + "is red_package_scence==" + redPackageScene);
                if (!redPackageScene)
                {
                    // Skipping is reported as its own event, separate from onAdClose.
                    UnityDispatcher.PostTask(() => callback.OnSkippedVideo());
                }
                else
                {
                    callback.OnSkippedVideo();
                }
            }
        }
    }
}

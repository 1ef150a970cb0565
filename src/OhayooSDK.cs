/*
 * Wraps the LightGameSDK reward-video flow behind static methods and plain delegates. Init
 * configures the SDK and registers an init callback and a privacy callback. When the SDK reports
 * success, OnSDKInitCallBack fetches the ad manager, which LoadRewardAd needs. A successful load
 * keeps the ad in m_LGRewardVideoAd and attaches interaction and download callbacks. ShowRewardAd
 * and ShowRewardAdWithScene act only while that ad is held, and ClearAd disposes of it so another
 * ad can load. Nested adapter classes turn SDK interface calls into delegate calls: load results
 * arrive as 0 for success and 1 for failure, and interaction events arrive as status strings.
 */
using FenvaDex.Union;
using System;
using UnityEngine;

public class OhayooSDK
{
    /// <summary>
    /// SDK instance created in Init and kept so the init callback can ask it for the ad manager.
    /// </summary>
    private static LightGameSDK m_sdk = null;
    /// <summary>
    /// Stays null until the SDK init callback runs, and LoadRewardAd dereferences it.
    /// </summary>
    private static LGAdManager m_adManager = null;
    private static LGRewardVideoAdResult m_adResult = null;
    /// <summary>
    /// The currently loaded ad; while it is non-null, further loads are refused and showing is
    /// enabled.
    /// </summary>
    private static LGRewardVideoAd m_LGRewardVideoAd = null;

    /// <summary>
    /// Caller callbacks are stored per operation, and each new call overwrites the previous one, so
    /// only the latest caller is notified.
    /// </summary>
    private static Action m_initCallBack = null;
    private static Action<int> m_loadADCallBack = null;
    private static Action<string> m_playADCallBack = null;
    private static Action<string> m_downloadCallBack = null;

    /// <summary>
    /// Builds the global config from the parameters and starts the SDK. A failure there is only
    /// logged, and the instance setup below still runs. loginMode is cast straight to
    /// LightGameConfig.LoginMode, so it must be a valid value of that enum.
    /// </summary>
    public static void Init(string appID, string appName, string company, int ptUpdateYear, int ptUpdateMonth, int ptUpdateDay, int ptvalidYear, int ptvalidMonth, int ptvalidDay, string channelName, bool isDebug, string addressName, int loginMode, bool isSupportMultiProcess, 
                            string ydAppID, string ydAppKey, string ltAppID, string ltAppKey, string dxAppID, string dxAppKey, Action initCallback)
    {
        try
        {
            LightGameConfig.Builder builder = new LightGameConfig.Builder();
            LightGameSDK.Init(builder.AppID(appID)// 穿山甲注册的媒体appId(必填)
               .AppName(appName) // 穿山甲注册应用的名称(appName不等于包名，请注意)
               .AppCompanyName(company) //自定义app公司名称，截图弹窗使用
               .AppPrivacyTime(new PrivacyTime(ptUpdateYear, ptUpdateMonth, ptUpdateDay), new PrivacyTime(ptvalidYear, ptvalidMonth, ptvalidDay)) //设置隐私权限引导更新时间，与ICP备案时间对应
               .Channel(channelName)//多渠道包，Unity测试代码可随便写
               .Debug(isDebug)//是否开启debug模式(true：调试模式 默认false线上模式)
               .AppCompanyRegisterAddress(addressName)//自定义app公司注册地址，截图弹窗使用
               .SupportMultiProcess(isSupportMultiProcess) //是否支持多进程，true支持 false不支持
               .LoginMode((LightGameConfig.LoginMode)loginMode) //针对预登录后，是否自动预拉取穿山甲SDK默认初始化逻辑修改，为了支持预登录状态下，提前预拉取CSJ 默认参数为Effective
               //移动号码渠道ID，(移动和电信都采用三元组方式，必须全部参数都要设置才会生效)
               .OneKeyLogin(new LGOneKeyLoginConfig()
                 .setCMSetting(ydAppID, ydAppKey)
                 //联通渠道ID (移动和电信都采用三元组方式，必须全部参数都要设置才会生效)
                 .setCUSetting(ltAppID, ltAppKey)
                 //电信渠道ID (移动和电信都采用三元组方式，必须全部参数都要设置才会生效)
                 .setCTSetting(dxAppID, dxAppKey))
               .Build());
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }

        // The callback is stored before the init callback is registered, so it is already in place
        // when OnSDKInitCallBack runs.
        m_initCallBack = initCallback;
        m_sdk = new LightGameSDK();
        // 添加初始化回调
        LGSdkInitCallback sdkInitCallback = new LGSdkInitCallback(OnSDKInitCallBack);
        m_sdk.AddSdkInitCallback(sdkInitCallback);
        // 用户同意个性化引导设置（在sdk初始化时必须调用）
        LGPrivacyPolicyCallback privacyPolicyCallback = new LGPrivacyPolicyCallback();
        m_sdk.SetPrivacyPolicyCallback(privacyPolicyCallback);
    }

    /// <summary>
    /// Requests a reward video and returns silently if an ad is already held, so ClearAd must run
    /// before another load. The result comes back through OnLoadVideoADCallback, which passes the
    /// status on to callback.
    /// </summary>
    public static void LoadRewardAd(bool isExpress, int orientation, string codeID, string userID, string rewardName, int rewardNum, Action<int> callback)
    {
        if (m_LGRewardVideoAd != null) 
        {
            return;
        }
        
        m_loadADCallBack = callback;
        LGRewardVideoAdDTO rewardDTO = new LGRewardVideoAdDTO();
        // 当前广告是否自渲染
        rewardDTO.SetCurrentAdIsExpress(isExpress);
        //广告位id (必填)
        rewardDTO.SetCodeID(codeID);
        //用户id,必传参数(必填)
        rewardDTO.SetUserID(userID);
        //激励视频广告扩展参数(非必填)
        rewardDTO.SetRewardName(rewardName);
        rewardDTO.SetRewardAmount(rewardNum);
        //期望的广告尺寸(非必填)
        LGBaseConfigAdDTO.ExpectedImageSize expectedSize = new LGBaseConfigAdDTO.ExpectedImageSize(Screen.width, Screen.height);
        // The expected size is the current screen in pixels, for example 1920 by 1080 in
        // landscape.
        rewardDTO.SetExpectedImageSize(expectedSize);
        //期望广告方向，1 横版广告 其他值为竖版广告
        rewardDTO.SetVideoPlayOrientation(orientation);
        

        // Needs m_adManager, which exists only after the SDK init callback has fired.
        m_adManager.LoadRewardVideoAd(rewardDTO, new LGRewardVideoAdResult(OnLoadVideoADCallback));
    }

    /// <summary>
    /// Stores the play and download callbacks, then shows the held ad. If no ad has loaded, it
    /// returns before the callbacks are replaced.
    /// </summary>
    public static void ShowRewardAd(Action<string> playADCallBack, Action<string> downloadCallback)
    {
        if (m_LGRewardVideoAd == null) 
        {
            return;
        }

        m_playADCallBack = playADCallBack;
        m_downloadCallBack = downloadCallback;
        m_LGRewardVideoAd.ShowRewardVideoAd();
    }

    public static void ShowRewardAdWithScene()
    {
        //场景激励
        if (m_LGRewardVideoAd == null)
        {
            return;
        }
        // Shows the held ad with a custom scene type and a fixed scene name. Interaction events
        // still go to whichever play callback ShowRewardAd stored last.
        m_LGRewardVideoAd.ShowRewardAdWithScene(LGBURitSceneType.BURitSceneType_custom, "custorm_scene");
    }

    /// <summary>
    /// Disposes of and forgets the ad, which lets LoadRewardAd run again; does nothing when no ad
    /// is held.
    /// </summary>
    public static void ClearAd()
    {
        if (m_LGRewardVideoAd != null)
        {
            m_LGRewardVideoAd.Dispose();
            m_LGRewardVideoAd = null;
        }
    }

    /// <summary>
    /// Runs on SDK init success and fetches the ad manager first, so the caller's init callback can
    /// load ads straight away.
    /// </summary>
    private static void OnSDKInitCallBack()
    {
        m_adManager = m_sdk.GetADManager();
        if (m_initCallBack != null)
        {
            m_initCallBack();
        }
    }

    /// <summary>
    /// Status 0 means an ad loaded: it is kept and wired so its interaction events reach
    /// m_playADCallBack and its download events reach OnAppDownloadCallback. Any other status
    /// leaves the earlier state untouched. The caller's load callback receives the status in every
    /// case.
    /// </summary>
    private static void OnLoadVideoADCallback(LGRewardVideoAd ad, int status)
    {
        if (status == 0)
        {
            m_LGRewardVideoAd = ad;
            if (m_LGRewardVideoAd != null)
            {
                m_LGRewardVideoAd.SetInteractionCallback(new LGRewardAdInteractionCallback(OnAdInteractionCallback), false);
                m_LGRewardVideoAd.SetDownloadCallback(new LGAppDownloadCallback(OnAppDownloadCallback));
            }
        }
        if (m_loadADCallBack != null)
        {
            m_loadADCallBack(status);
        }
    }

    /// <summary>
    /// Forwards interaction status strings to the callback stored by ShowRewardAd, if there is one.
    /// </summary>
    private static void OnAdInteractionCallback(string status)
    {
        if (m_playADCallBack != null)
        {
            m_playADCallBack(status);
        }
    }

    /// <summary>
    /// Forwards download status to the callback stored by ShowRewardAd, if there is one.
    /// </summary>
    private static void OnAppDownloadCallback(string status)
    {
        if (m_downloadCallBack != null)
        {
            m_downloadCallBack(status);
        }
    }

    public class LGAppDownloadCallback : ILGAppDownloadCallback
    {
        private Action<string> m_callback;
        public LGAppDownloadCallback(Action<string> func)
        {
            m_callback = func;
        }

        public void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName)
        {
            
        }

        public void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName)
        {
            
        }

        public void OnDownloadFinished(long totalBytes, string fileName, string appName)
        {
            
        }

        public void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName)
        {
            
        }

        public void OnIdle()
        {
            
        }

        public void OnInstalled(string fileName, string appName)
        {
            
        }
    }

    /// <summary>
    /// Maps each SDK interaction event to a fixed status string for the stored delegate, and skips
    /// the call when the delegate is null.
    /// </summary>
    public class LGRewardAdInteractionCallback : ILGRewardAdInteractionCallback
    {
        private Action<string> m_callback;
        public LGRewardAdInteractionCallback(Action<string> func)
        {
            m_callback = func;
        }

        public void OnAdClose()
        {
            if (m_callback != null)
            {
                m_callback("AdClose");
            }
        }

        public void OnAdShow()
        {
            if (m_callback != null)
            {
                m_callback("AdShow");
            }
        }

        public void OnAdVideoBarClick()
        {
            if (m_callback != null)
            {
                m_callback("AdVideoBarClick");
            }
        }

        public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
        {
            if (m_callback != null)
            {
                // Joins the verification details with '|' separators; for example true, 10 and
                // "coin" become "RewardVerify|True|10|coin".
                m_callback("RewardVerify|" + rewardVerify + "|" + rewardAmount + "|" + rewardName);
            }
        }

        public void OnRewardVerifyFail()
        {
            if (m_callback != null)
            {
                m_callback("RewardVerifyFail");
            }
        }

        public void OnSkippedVideo()
        {
            if (m_callback != null)
            {
                m_callback("SkippedVideo");
            }
        }

        public void OnVideoComplete()
        {
            if (m_callback != null)
            {
                m_callback("VideoComplete");
            }
        }

        public void OnVideoError()
        {
            if (m_callback != null)
            {
                m_callback("VideoError");
            }
        }

        public void OnViewRenderFail(int code, string message)
        {
            if (m_callback != null)
            {
                // The code and message are dropped, and only the fixed string is reported.
                m_callback("ViewRenderFail");
            }
        }

        public void OnViewRenderSucc()
        {
            if (m_callback != null)
            {
                m_callback("OnViewRenderSucc");
            }
        }
    }

    /// <summary>
    /// Turns load outcomes into an (ad, status) call: status 0 with the ad on success, or status 1
    /// with null on an error or when the loaded object is not an LGRewardVideoAd.
    /// </summary>
    public class LGRewardVideoAdResult : ILGRewardVideoAdCallback
    {
        private Action<LGRewardVideoAd, int> m_callback;
        public LGRewardVideoAdResult(Action<LGRewardVideoAd, int> func)
        {
            m_callback = func;
        }

        public void OnError(int code, string message)
        {
            if (m_callback != null)
            {
                m_callback(null, 1);
            }
            Debug.LogError("error:" + code + "," + message);
        }

        public void OnRewardVideoAdLoad(object ad)
        {
            // A safe cast, so an object of another type yields null and takes the failure branch
            // instead of throwing.
            LGRewardVideoAd rewardAd = ad as LGRewardVideoAd;
            if (rewardAd == null)
            {
                Debug.LogError("translate LGRewardVideoAd is error");
                m_callback(null, 1);
                return;
            }
            m_callback(rewardAd, 0);
        }
    }

    public class LGSdkInitCallback : ILGSdkInitCallback
    {
        private Action m_callback;
        public LGSdkInitCallback(Action func)
        {
            m_callback = func;
        }

        /// <summary>
        /// Invokes the stored action when the SDK reports init success, which leads to
        /// OnSDKInitCallBack.
        /// </summary>
        public void OnInitSuccess()
        {
            if (m_callback != null)
            {
                m_callback();
            }
        }
    }

    public class LGPrivacyPolicyCallback : ILGPrivacyPolicyCallback
    {
        /// <summary>
        /// Returns five Android permission names to the SDK when the user agrees.
        /// </summary>
        public string[] onUserAgree()
        {
            return new string[] {
                "android.permission.READ_PHONE_STATE",
                "android.permission.WRITE_EXTERNAL_STORAGE",
                "android.permission.READ_EXTERNAL_STORAGE",
                "android.permission.ACCESS_COARSE_LOCATION",
                "android.permission.ACCESS_FINE_LOCATION",
            };
        }
    }
}

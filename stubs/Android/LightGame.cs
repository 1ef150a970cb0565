// Stand-in for the Java side of the LightGame (LG) SDK: LGSDK (init, init and privacy callbacks,
// the ad manager), its config builder, PrivacyTime, LGOneKeyLoginConfig, the reward video request
// DTOs, the ad manager, the reward video ad and TTAdConstant$RitScenes. No ads are fetched or
// played: a load checks the request's required fields and answers with an ad object or an error,
// and showing the ad plays the callbacks of a video watched to the end (show, complete, reward,
// close) through the C# proxy. The stand-in user agrees to the privacy policy at once.
using System.Collections.Generic;
using UnityEngine;

namespace Android
{
    public static class LGSDK
    {
        static LGConfig s_config;
        static readonly List<AndroidJavaProxy> s_initCallbacks = new List<AndroidJavaProxy>();

        internal static void Reset()
        {
            s_config = null;
            s_initCallbacks.Clear();
        }

        public static void init(Activity context, LGConfig cfg)
        {
            if (string.IsNullOrEmpty(cfg.appID))
            {
                throw new System.ArgumentException("java.lang.IllegalArgumentException: LGConfig.appID is required");
            }
            s_config = cfg;
            foreach (AndroidJavaProxy cb in s_initCallbacks.ToArray()) Java.Invoke(cb, "onInitSuccess");
            s_initCallbacks.Clear();
        }

        // A callback added after a successful init hears of it at once.
        public static void addSdkInitCallback(AndroidJavaProxy callback)
        {
            if (s_config != null) Java.Invoke(callback, "onInitSuccess"); else s_initCallbacks.Add(callback);
        }

        // The user agrees: the permissions the game asks for are granted.
        public static void setPrivacyPolicyCallback(AndroidJavaProxy callback)
        {
            string[] permissions = (string[])Java.Invoke(callback, "onUserAgree");
            if (permissions != null) Device.granted.UnionWith(permissions);
        }

        public static LGAdManager getAdManager() { return new LGAdManager(); }
    }

    public class LGConfig
    {
        public string appID, appName, companyName, registerAddress, channel;
        public PrivacyTime updateTime, validTime;
        public bool debug, supportMultiProcess;
        public int loginMode;
        public LGOneKeyLoginConfig oneKeyLogin;

        public class Builder
        {
            readonly LGConfig c = new LGConfig();
            public Builder appID(string v) { c.appID = v; return this; }
            public Builder appName(string v) { c.appName = v; return this; }
            public Builder appCompanyName(string v) { c.companyName = v; return this; }
            public Builder appPrivacyTime(PrivacyTime update, PrivacyTime valid) { c.updateTime = update; c.validTime = valid; return this; }
            public Builder mChannel(string v) { c.channel = v; return this; }
            public Builder debug(bool v) { c.debug = v; return this; }
            public Builder appCompanyRegisterAddress(string v) { c.registerAddress = v; return this; }
            public Builder supportMultiProcess(bool v) { c.supportMultiProcess = v; return this; }
            public Builder loginMode(int v) { c.loginMode = v; return this; }
            public Builder oneKeyLogin(LGOneKeyLoginConfig v) { c.oneKeyLogin = v; return this; }
            // A new config on every call.
            public LGConfig build() { return (LGConfig)c.MemberwiseClone(); }
        }
    }

    public class PrivacyTime
    {
        public int year, month, day;
        public PrivacyTime(int year, int month, int day) { this.year = year; this.month = month; this.day = day; }
    }

    public class LGOneKeyLoginConfig
    {
        public string cmAppId, cmAppKey, cuAppKey, cuAppSecret, ctAppKey, ctAppSecret;
        public LGOneKeyLoginConfig setCMSetting(string appId, string appKey) { cmAppId = appId; cmAppKey = appKey; return this; }
        public LGOneKeyLoginConfig setCUSetting(string appKey, string appSecret) { cuAppKey = appKey; cuAppSecret = appSecret; return this; }
        public LGOneKeyLoginConfig setCTSetting(string appKey, string appSecret) { ctAppKey = appKey; ctAppSecret = appSecret; return this; }
    }

    public class LGBaseConfigAdDTO
    {
        public string codeID;
        public bool isExpress;
        public ExpectedImageSize expectedImageSize;

        public class ExpectedImageSize
        {
            public int width, height;
            public ExpectedImageSize(int width, int height) { this.width = width; this.height = height; }
        }
    }

    public class LGRewardVideoAdDTO : LGBaseConfigAdDTO
    {
        public string userID, rewardName;
        public int rewardAmount, videoPlayOrientation;
    }

    public class LGAdManager
    {
        public const int ErrorBadRequest = 40001;

        // codeID and userID are required; the listener hears onError or onRewardVideoAdLoad.
        public void loadRewardVideoAd(Activity context, LGRewardVideoAdDTO dto, AndroidJavaProxy listener)
        {
            if (string.IsNullOrEmpty(dto.codeID) || string.IsNullOrEmpty(dto.userID))
            {
                Java.Invoke(listener, "onError", ErrorBadRequest, "codeID and userID are required");
                return;
            }
            Java.Invoke(listener, "onRewardVideoAdLoad", new LGRewardVideoAd(dto));
        }
    }

    public class LGRewardVideoAd
    {
        readonly LGRewardVideoAdDTO dto;
        AndroidJavaProxy interaction;

        public LGRewardVideoAd(LGRewardVideoAdDTO dto) { this.dto = dto; }

        public void setInteractionCallback(AndroidJavaProxy callback) { interaction = callback; }
        // Nothing is downloaded, so the download callback never hears anything.
        public void setDownloadCallback(AndroidJavaProxy callback) { }

        public void showRewardVideoAd(Activity context) { Play(); }
        public void showRewardVideoAd(Activity context, RitScenes ritScenes, string scene) { Play(); }

        void Play()
        {
            if (interaction == null) return;
            Java.Invoke(interaction, "onAdShow");
            Java.Invoke(interaction, "onVideoComplete");
            Java.Invoke(interaction, "onRewardVerify", true, dto.rewardAmount, dto.rewardName);
            Java.Invoke(interaction, "onAdClose");
        }
    }

    public enum RitScenes
    {
        CUSTOMIZE_SCENES, HOME_OPEN_BONUS, HOME_SVIP_BONUS, HOME_GET_PROPS, HOME_TRY_PROPS, HOME_GET_BONUS,
        HOME_GIFT_BONUS, GAME_START_BONUS, GAME_REDUCE_WAITING, GAME_MORE_OPPORTUNITIES, GAME_FINISH_REWARDS, GAME_GIFT_BONUS
    }
}

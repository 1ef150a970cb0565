namespace FenvaDex.Union
{
    /// <summary>
    /// SDK初始化回调
    /// </summary>
    public interface ILGSdkInitCallback
    {
        void OnInitSuccess();
    }

    /// <summary>
    /// 隐私政策回调：用户同意后返回需申请的 Android 权限
    /// </summary>
    public interface ILGPrivacyPolicyCallback
    {
        string[] onUserAgree();
    }

    /// <summary>
    /// 激励视频加载回调；OnRewardVideoAdLoad gets the LGRewardVideoAd as object
    /// </summary>
    public interface ILGRewardVideoAdCallback
    {
        void OnError(int code, string message);
        void OnRewardVideoAdLoad(object ad);
    }

    /// <summary>
    /// 激励视频互动回调
    /// </summary>
    public interface ILGRewardAdInteractionCallback
    {
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnAdClose();
        void OnVideoComplete();
        void OnVideoError();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
        void OnSkippedVideo();
    }

    /// <summary>
    /// 应用下载回调；no download event is forwarded to it (see LGAppDownloadCallback)
    /// </summary>
    public interface ILGAppDownloadCallback
    {
    }
}

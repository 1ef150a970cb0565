using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 应用下载回调, handed to the native ad. The game's download callback ignores every event, so
    /// none of the native download events is forwarded.
    /// </summary>
    sealed class LGAppDownloadCallback : AndroidJavaProxy
    {
        readonly ILGAppDownloadCallback callback;

        public LGAppDownloadCallback(ILGAppDownloadCallback callback) : base("com.ss.union.sdk.ad.type.LGAppDownloadCallback")
        {
            this.callback = callback;
        }
    }
}

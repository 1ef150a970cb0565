/*
 * Collects the one-key-login parameters for the three carriers. Each setter stores its pair and
 * returns the same object, so calls can be chained. A carrier whose setter is never called keeps
 * null fields.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// 一键登录配置：移动(CM)、联通(CU)、电信(CT)的渠道参数；LightGameConfig.Builder.OneKeyLogin reads
    /// the fields.
    /// </summary>
    public sealed class LGOneKeyLoginConfig
    {
        /// <summary>
        /// These are internal, so only code in this assembly reads them. If a setter is called
        /// twice, the later pair replaces the earlier one.
        /// </summary>
        internal string mCMAppId;
        internal string mCMAppKey;
        internal string mCUAppKey;
        internal string mCUAppSecret;
        internal string mCTAppKey;
        internal string mCTAppSecret;

        public LGOneKeyLoginConfig setCMSetting(string appId, string appKey)
        {
            mCMAppId = appId;
            mCMAppKey = appKey;
            return this;
        }

        public LGOneKeyLoginConfig setCUSetting(string appKey, string appSecret)
        {
            mCUAppKey = appKey;
            mCUAppSecret = appSecret;
            return this;
        }

        public LGOneKeyLoginConfig setCTSetting(string appKey, string appSecret)
        {
            mCTAppKey = appKey;
            mCTAppSecret = appSecret;
            return this;
        }
    }
}

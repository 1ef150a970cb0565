/*
 * Builds the SDK configuration by forwarding each fluent setter to a Java builder object and
 * wrapping the Java config that its build method produces. Builder creates the Java builder in its
 * constructor. Each setter makes one JNI call by method name and returns this, so calls chain in
 * any order before Build. Build hands the result to the internal LightGameConfig constructor, and
 * other SDK code reads it back through Handle. The nested LoginMode enum is not sent by its own
 * value; Builder.LoginMode translates it to the Java integer codes.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// LightGameSDK 配置类
    /// </summary>
    public sealed class LightGameConfig
    {
        /// <summary>
        /// 账号模式，默认为 静默模式
        /// </summary>
        public enum LoginMode
        {
            /// <summary>
            /// 静默模式，自动化登录
            /// </summary>
            SLIENT = 0,
            /// <summary>
            /// 正常模式，调用登录按钮才会触发登录操作，无需账号
            /// </summary>
            NORMAL,
            /// <summary>
            /// 无登录模式，调用登录无任何响应
            /// </summary>
            NO_USE_LOGIN
        }

        /// <summary>
        /// Java config object produced by the builder. It is only stored and handed back through
        /// Handle.
        /// </summary>
        private AndroidJavaObject GameConfig;

        /// <summary>
        /// Internal, so wrappers are made by Build or other code in this assembly, never directly
        /// by game code.
        /// </summary>
        internal LightGameConfig(AndroidJavaObject GameConfig)
        {
            this.GameConfig = GameConfig;
        }

        /// <summary>
        /// Gives other code in the assembly the raw Java config. It is null if the Java build
        /// returned null.
        /// </summary>
        internal AndroidJavaObject Handle
        {
            get { return GameConfig; }
        }

        /// <summary>
        /// LightGameConfig builder 类
        /// </summary>
        public sealed class Builder
        {
            /// <summary>
            /// Java builder that every setter mutates. One Builder holds one Java builder, so
            /// settings accumulate across chained calls.
            /// </summary>
            private AndroidJavaObject builder;

            /// <summary>
            /// 初始化方法
            /// </summary>
            public Builder()
            {
                // Created eagerly, so every later setter can call into it without a null check.
                builder = new AndroidJavaObject("com.ss.union.gamecommon.LGConfig$Builder");
            }

            public LightGameConfig.Builder EnablePlay(bool enable_play)
            {
                // The Java builder's return value is requested but discarded. The chain continues
                // on this C# wrapper, which returns itself.
                builder.Call<AndroidJavaObject>("enablePlay",new object[ ] { enable_play });
                return this;
            }

            public LightGameConfig.Builder AbTestVersion(string ab_version)
            {
                builder.Call<AndroidJavaObject>("abTestVersion", new object[] { ab_version });
                return this;
            }


            /// <summary>
            /// 设置此游戏的 AppID
            /// </summary>
            /// <param name="appID">游戏AppID</param>
            /// <returns></returns>
            public LightGameConfig.Builder AppID(string appID)
            {
                builder.Call<AndroidJavaObject>("appID", new object[] { appID });
                return this;
            }

            /// <summary>
            /// 游戏名称
            /// </summary>
            /// <param name="name">游戏名称</param>
            /// <returns></returns>
            public LightGameConfig.Builder AppName(string name)
            {
                builder.Call<AndroidJavaObject>("appName",new object[] { name});
                return this;
            }

            /// <summary>
            /// 游戏公司的名称
            /// </summary>
            /// <param name="name">游戏公司的名称</param>
            /// <returns></returns>
            public LightGameConfig.Builder AppCompanyName(string name)
            {
                builder.Call<AndroidJavaObject>("appCompanyName",new object[] { name });
                return this;
            }

            /// <summary>
            /// APP隐私相关
            /// </summary>
            /// <param name="updateTime">更新时间</param>
            /// <param name="validTime">有效期</param>
            /// <returns></returns>
            public LightGameConfig.Builder AppPrivacyTime(PrivacyTime updateTime,PrivacyTime validTime )
            {
                // Each C# PrivacyTime is turned into a new Java PrivacyTime through its year,
                // month and day constructor. Only those three values cross into Java.
                AndroidJavaObject update_time = new AndroidJavaObject("com.ss.union.gamecommon.model.PrivacyTime",updateTime.Year,updateTime.Month,updateTime.Day);
                AndroidJavaObject valid_time = new AndroidJavaObject("com.ss.union.gamecommon.model.PrivacyTime", validTime.Year, validTime.Month, validTime.Day);
                builder.Call<AndroidJavaObject>("appPrivacyTime", new object[] { update_time,valid_time });
                return this;
            }

            
            /// <summary>
            /// 游戏公司注册地址
            /// </summary>
            /// <param name="address">游戏公司注册地址</param>
            /// <returns></returns>
            public LightGameConfig.Builder AppCompanyRegisterAddress(string address)
            {
                builder.Call<AndroidJavaObject>("appCompanyRegisterAddress",new object[] { address });
                return this;
            }

            /// <summary>
            /// 渠道号, 用于区分不同渠道
            /// </summary>
            /// <param name="channel">渠道号</param>
            /// <returns></returns>
            public LightGameConfig.Builder Channel(string channel)
            {
                builder.Call<AndroidJavaObject>("mChannel", new object[] { channel });
                return this;
            }

            /// <summary>
            /// 此游戏内置贴纸道具的收费情况 true，收费。false 免费
            /// </summary>
            /// <param name="paid">true，收费。false 免费</param>
            /// <returns></returns>
            public LightGameConfig.Builder Paid(bool paid)
            {
                builder.Call<AndroidJavaObject>("paid", new object[] { paid });
                return this;
            }


            /// <summary>
            /// 游戏适合的年龄等级
            /// <para>
            /// 1 全年龄
            /// </para>
            /// <para>
            /// 2 12 岁以上
            /// </para>
            /// <para>
            /// 3 16 岁以上
            /// </para>
            /// <para>
            /// 4 18 岁以上
            /// </para>
            /// </summary>
            /// <param name="age"> 1 全年龄  2 12 岁以上  3 16 岁以上   4 18 岁以上 </param>
            /// <returns></returns>
            public LightGameConfig.Builder Age(int age)
            {
                // Any int is forwarded as is. This wrapper does not restrict it to the 1 to 4
                // codes listed above.
                builder.Call<AndroidJavaObject>("age",new object[] { age});
                return this;
            }

            public LightGameConfig.Builder Keywords(string keywords)
            {
                builder.Call<AndroidJavaObject>("keywords",new object[] { keywords });
                return this;
            }
            public LightGameConfig.Builder Data(string data)
            {
                builder.Call<AndroidJavaObject>("data",new object[] { data });
                return this;
            }

            /// <summary>
            /// 设置标题栏主题
            /// <para>
            /// 0 默认颜色为绿色
            /// </para>
            /// <para>
            /// 1 蓝色
            /// </para>
            /// <para>
            /// 2 灰白色
            /// </para>
            /// <para>
            /// 3 黑白色
            /// </para>
            /// <para>
            /// 4 灰黑色
            /// </para>
            /// </summary>
            /// <param name="titleBarTheme">0 默认颜色为绿色、 1 蓝色、 2 灰白色  3 黑白色  4 灰黑色</param>
            /// <returns></returns>
            public LightGameConfig.Builder TitleBarTheme(int titleBarTheme){
                // Forwarded without a range check, so values outside 0 to 4 reach Java unchanged.
                builder.Call<AndroidJavaObject>("titleBarTheme",new object[] { titleBarTheme});
                return this;
            }

            /// <summary>
            /// 	允许SDK 系统消息提示
            /// <para>
            /// 0 关相关通知
            /// </para>
            /// <para>
            /// 1 开启相关通知  
            /// </para>
            /// </summary>
            /// <param name="allowShowNotify">0 关相关通知    1 开启相关通知 </param>
            /// <returns></returns>
            public LightGameConfig.Builder AllowShowNotify(int allowShowNotify){
                // Takes an int rather than a bool. As listed above, 0 turns notices off and 1
                // turns them on. Other values are forwarded unchanged.
                builder.Call<AndroidJavaObject>("allowShowNotify",new object[] { allowShowNotify });
                return this;
            }


            /// <summary>
            /// 设置是否开启debug模式，默认关闭
            /// </summary>
            /// <param name="debug">true 开启  false 关禁</param>
            /// <returns></returns>
            public LightGameConfig.Builder Debug(bool debug)
            {
                // Because this method is named Debug, the simple name Debug inside Builder
                // resolves to this method rather than UnityEngine.Debug. Logging from this class
                // needs the full name.
                builder.Call<AndroidJavaObject>("debug", new object[] { debug });
                return this;
            }

            /// <summary>
            /// 允许马上熄屏展示广告，默认为 false
            /// <para>
            /// 为 true 时，视频广告会在熄屏后马上开始播放 
            /// </para>
            /// <para>
            /// 为 false 时，视频广告会在熄屏后稍微延迟播放
            /// </para>
            /// </summary>
            /// <param name="allowShowPageWhenScreenLock">true  为 true 时，视频广告会在熄屏后马上开始播放    false 为 false 时，视频广告会在熄屏后稍微延迟播放</param>
            /// <returns></returns>
            public LightGameConfig.Builder AllowShowPageWhenScreenLock(bool allowShowPageWhenScreenLock)
            {
                builder.Call<AndroidJavaObject>("allowShowPageWhenScreenLock", new object[] { allowShowPageWhenScreenLock });
                return this;
            }


            public LightGameConfig.Builder DirectDownloadNetworkType(int[] directDownloadNetworkType)
            {
                // The int array is converted to a Java int array by the JNI layer. Its contents
                // are not checked here.
                builder.Call<AndroidJavaObject>("directDownloadNetworkType", new object[] { directDownloadNetworkType });
                return this;
            }

            public LightGameConfig.Builder UseTextureView(bool useTextureView)
            {
                builder.Call<AndroidJavaObject>("useTextureView", new object[] { useTextureView });
                return this;
            }


            public LightGameConfig.Builder SupportMultiProcess(bool supportMultiProcess)
            {
                builder.Call<AndroidJavaObject>("supportMultiProcess", new object[] { supportMultiProcess });
                return this;
            }

            /// <summary>
            /// 账号模式，默认为 SLIENT 静默模式
            /// <para>
            /// 1. SLIENT 静默模式，自动化登录
            /// </para>
            /// <para>
            /// 2. NORMAL 正常模式，调用登录按钮才会触发登录操作，无需账号
            /// </para>
            /// <para>
            /// 3. NO_USE_LOGIN 无登录模式，调用登录无任何响应
            /// </para>
            /// </summary>
            /// <param name="mode">模式</param>
            /// <returns></returns>
            public LightGameConfig.Builder LoginMode(LoginMode mode) {

                // Java receives its own codes, not the C# enum values 0, 1 and 2: SLIENT sends 1,
                // NORMAL sends 2 and NO_USE_LOGIN sends -1. A cast value outside the enum matches
                // no case, so no Java call is made and the builder keeps its previous mode.
                switch (mode)
                {
                    case Union.LightGameConfig.LoginMode.SLIENT:
                        builder.Call<AndroidJavaObject>("loginMode", new object[] { 1 });
                        break;
                    case Union.LightGameConfig.LoginMode.NORMAL:
                        builder.Call<AndroidJavaObject>("loginMode", new object[] { 2 });
                        break;
                    case Union.LightGameConfig.LoginMode.NO_USE_LOGIN:
                        builder.Call<AndroidJavaObject>("loginMode", new object[] { -1 });
                        break;
                }

                return this;
            }

            /// <summary>
            /// 一键登录配置类
            /// </summary>
            /// <param name="config">一键登录的配置类</param>
            /// <returns></returns>
            public LightGameConfig.Builder OneKeyLogin(LGOneKeyLoginConfig config){
                // A new Java one-key login config is created on each call. Its three setters
                // receive the id and key pairs copied from the C# config, and the config is then
                // handed to the builder.
                AndroidJavaObject androidConfig = new AndroidJavaObject("com.ss.union.gamecommon.LGOneKeyLoginConfig");
                androidConfig.Call<AndroidJavaObject>("setCMSetting",new object[]{ config.mCMAppId, config.mCMAppKey});
                androidConfig.Call<AndroidJavaObject>("setCUSetting",new object[]{ config.mCUAppKey, config.mCUAppSecret});
                androidConfig.Call<AndroidJavaObject>("setCTSetting",new object[]{ config.mCTAppKey, config.mCTAppSecret});
                builder.Call<AndroidJavaObject>("oneKeyLogin",new object[ ] { androidConfig });
                return this;
            }


            /// <summary>
            /// 是否展示 加载webview 失败显示的view
            /// </summary>
            /// <param name="showFailToast">true 展示，false 不展示</param>
            /// <returns></returns>
            public LightGameConfig.Builder ShowFailToast(bool showFailToast)
            {
                builder.Call<AndroidJavaObject>("showFailToast", new object[] { showFailToast });
                return this;
            }
            
            public LightGameConfig.Builder EnableFloatBall(bool enableFloatBall)
            {
                builder.Call<AndroidJavaObject>("enableFloatBall", new object[] { enableFloatBall });
                return this;
            }


            /// <summary>
            /// 构造LightGameConfig
            /// </summary>
            /// <returns></returns>
            public LightGameConfig Build()
            {
                // Wraps whatever the Java build returns. The builder itself stays in place, so
                // later setters still reach the same Java builder.
                return new LightGameConfig(builder.Call<AndroidJavaObject>("build"));
            }

        }


    }
}

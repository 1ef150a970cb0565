/*
 * Holds a user's login fields and fills them from a Java user object in ParseAndroidObj, reading
 * each Java field by name. The Java login type string is folded into the LGLoginType enum, and any
 * string it does not recognise falls back to the visitor type.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class LGUser
    {
        /// <summary>
        /// 当前用户 token 用于网络请求的验证
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// open_id
        /// </summary>
        public string OpenID { get; set; }

        /// <summary>
        /// 当前用户使用的第三方账户
        /// </summary>
        public LGLoginType LoginType { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 用户的头像
        /// </summary>
        public string Avatar { get; set; }

        /// <summary>
        /// 是否登录成功
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// 用户手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 是否实名校验
        /// </summary>
        public bool isRealNameVerified { get; set; }

        /// <summary>
        /// 是否是成年人
        /// </summary>
        public bool isAdult { get; set; }





        /// <summary>
        /// Strings compared against the Java login_type field. Both this one and
        /// LoginTypeAppCloudMobile map to LOGIN_TYPE_PHONE.
        /// </summary>
        private const string LoginTypeSms = "MOBILE_PHONE";

        private const string LoginTypeAppCloudMobile = "APP_CLOUD_MOBILE";

        private const string LoginTypeTT = "TOUTIAO_AUTH";

        private const string LoginTypeDy = "DOUYIN_AUTH";

        private const string LoginTypeVisitor = "GUEST";

        /// <summary>
        /// Internal, called by SDK code holding a Java user object. It overwrites every property
        /// from that object.
        /// </summary>
        internal void ParseAndroidObj(AndroidJavaObject androidJavaObject)
        {
            // A null object leaves every property at its current value, so a reused instance keeps
            // its earlier data.
            if (androidJavaObject == null)
            {
                return;
            }
            Token = androidJavaObject.Get<string>("token");
            OpenID = androidJavaObject.Get<string>("open_id");

            // Compared case-insensitively, so "mobile_phone" also matches LoginTypeSms. A null or
            // unrecognised value, GUEST included, becomes LOGIN_TYPE_VISITOR through the final
            // else.
            string loginType = androidJavaObject.Get<string>("login_type");

            if (String.Equals(LoginTypeSms, loginType, StringComparison.OrdinalIgnoreCase) || String.Equals(LoginTypeAppCloudMobile, loginType, StringComparison.OrdinalIgnoreCase))
            {
                LoginType = LGLoginType.LOGIN_TYPE_PHONE;
            }
            else if (String.Equals(LoginTypeDy, loginType, StringComparison.OrdinalIgnoreCase))
            {
                LoginType = LGLoginType.LOGIN_TYPE_DY;
            }
            else if (String.Equals(LoginTypeTT, loginType, StringComparison.OrdinalIgnoreCase))
            {
                LoginType = LGLoginType.LOGIN_TYPE_TT;
            }
            else
            {
                LoginType = LGLoginType.LOGIN_TYPE_VISITOR;
            }


            NickName = androidJavaObject.Get<string>("nick_name");
            Avatar = androidJavaObject.Get<string>("avatar");
            // This Java field is named mIsLogin, unlike the snake_case names read around it.
            IsLogin = androidJavaObject.Get<bool>("mIsLogin");
            Mobile = androidJavaObject.Get<string>("mobile");
            isRealNameVerified = androidJavaObject.Get<bool>("is_identify_validated");
            isAdult = androidJavaObject.Get<bool>("is_adult");
        }
    }
}

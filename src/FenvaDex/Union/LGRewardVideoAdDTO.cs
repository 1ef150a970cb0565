/*
 * The base class creates a native Java DTO of the class named by the subclass. Each setter then
 * writes one field of that object by name at once, with nothing held on the C# side. Handle hands
 * the native object to LGAdManager.LoadRewardVideoAd. LGRewardVideoAdDTO chooses the reward-video
 * Java class and adds its own fields.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 广告请求参数的公共部分；each setter writes the native DTO's field at once.
    /// </summary>
    public class LGBaseConfigAdDTO
    {
        protected AndroidJavaObject dto;

        protected LGBaseConfigAdDTO(string javaClass)
        {
            // The native object exists from construction on, so every setter can write into it
            // directly.
            dto = new AndroidJavaObject(javaClass);
        }

        internal AndroidJavaObject Handle
        {
            get { return dto; }
        }

        /// <summary>
        /// 广告位id (必填)
        /// </summary>
        public void SetCodeID(string codeID)
        {
            // The field name is a string and must match the Java field. The value's C# type
            // (string, bool, int) decides which Java field type Set writes.
            dto.Set("codeID", codeID);
        }

        /// <summary>
        /// 当前广告是否自渲染
        /// </summary>
        public void SetCurrentAdIsExpress(bool isExpress)
        {
            dto.Set("isExpress", isExpress);
        }

        /// <summary>
        /// 期望的广告尺寸(非必填)
        /// </summary>
        public void SetExpectedImageSize(ExpectedImageSize size)
        {
            // Width and height are passed as ints into a new native nested object, so later
            // changes to the C# size object do not reach the DTO.
            dto.Set("expectedImageSize", new AndroidJavaObject("com.ss.union.sdk.ad.dto.LGBaseConfigAdDTO$ExpectedImageSize", size.width, size.height));
        }

        /// <summary>
        /// 期望的广告尺寸，单位像素
        /// </summary>
        public class ExpectedImageSize
        {
            public int width;
            public int height;

            public ExpectedImageSize(int width, int height)
            {
                this.width = width;
                this.height = height;
            }
        }
    }

    /// <summary>
    /// 激励视频广告请求参数
    /// </summary>
    public sealed class LGRewardVideoAdDTO : LGBaseConfigAdDTO
    {
        /// <summary>
        /// This Java class name alone decides which native DTO the base constructor creates.
        /// </summary>
        public LGRewardVideoAdDTO() : base("com.ss.union.sdk.ad.dto.LGRewardVideoAdDTO")
        {
        }

        /// <summary>
        /// 用户id (必填)
        /// </summary>
        public void SetUserID(string userID)
        {
            dto.Set("userID", userID);
        }

        /// <summary>
        /// 奖励名称，在奖励回调中带回
        /// </summary>
        public void SetRewardName(string rewardName)
        {
            dto.Set("rewardName", rewardName);
        }

        /// <summary>
        /// 奖励数量，在奖励回调中带回
        /// </summary>
        public void SetRewardAmount(int rewardAmount)
        {
            dto.Set("rewardAmount", rewardAmount);
        }

        /// <summary>
        /// 期望广告方向，1 横版广告 其他值为竖版广告
        /// </summary>
        public void SetVideoPlayOrientation(int orientation)
        {
            dto.Set("videoPlayOrientation", orientation);
        }
    }
}

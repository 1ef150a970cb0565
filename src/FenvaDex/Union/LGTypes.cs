/*
 * Holds the data types passed to and from the SDK: a read-only date and three enums. None of the
 * enums gives explicit values, so C# numbers their members from 0 in declaration order. Inserting
 * or reordering members therefore changes the number any member converts to.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// 隐私政策的日期（年、月、日）
    /// </summary>
    public sealed class PrivacyTime
    {
        /// <summary>
        /// Set only through the constructor. The parts are stored as given, so (1, 13, 40) is kept
        /// unchanged.
        /// </summary>
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }

        public PrivacyTime(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }
    }

    /// <summary>
    /// 用户登录方式
    /// </summary>
    public enum LGLoginType
    {
        /// <summary>
        /// LOGIN_TYPE_VISITOR is 0 and LOGIN_TYPE_DY is 3.
        /// </summary>
        LOGIN_TYPE_VISITOR,
        LOGIN_TYPE_PHONE,
        LOGIN_TYPE_TT,
        LOGIN_TYPE_DY
    }

    /// <summary>
    /// 激励视频的场景，对应 native TTAdConstant.RitScenes
    /// </summary>
    public enum LGBURitSceneType
    {
        /// <summary>
        /// BURitSceneType_custom is 0 and BURitSceneType_game_gift_bonus is 11.
        /// </summary>
        BURitSceneType_custom,
        BURitSceneType_home_open_bonus,
        BURitSceneType_home_svip_bonus,
        BURitSceneType_home_get_props,
        BURitSceneType_home_try_props,
        BURitSceneType_home_get_bonus,
        BURitSceneType_home_gift_bonus,
        BURitSceneType_game_start_bonus,
        BURitSceneType_game_reduce_waiting,
        BURitSceneType_game_more_opportunities,
        BURitSceneType_game_finish_rewards,
        BURitSceneType_game_gift_bonus
    }

    /// <summary>
    /// 广告的交互类型
    /// </summary>
    public enum LGAdInteractionType
    {
        /// <summary>
        /// UNKNOWN is 0, so a default value of this type is UNKNOWN.
        /// </summary>
        UNKNOWN,
        BROWSER,
        LANDING_PAGE,
        DOWNLOAD,
        DIAL
    }
}

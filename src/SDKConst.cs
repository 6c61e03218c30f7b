/*
 * Declares channel kinds and a Google Play product price table whose values are boxed doubles, so
 * readers cast back, for example gems_980 to 14.99.
 */
using System.Collections.Generic;

public class SDKConst
{
    /// <summary>
    /// Members take default numbering from 0 in order, so IDOT_OR_FB is 0 and HAO_YOU_XI is 19.
    /// </summary>
    public enum SDKChannelType
    {
        IDOT_OR_FB,
        GUEST,
        CMGE_QQ,
        IOS_DA_YING,
        CHANNEL_169,
        XM,
        CHANNEL_129,
        CHANNEL_164,
        CMGE,
        AM_93,
        AM_142,
        AM_93_nd,
        AM_93_360,
        LB,
        CHANNEL_60,
        AM_937,
        IOS_DD,
        HUAWEI,
        YYH,
        HAO_YOU_XI,
    }

    // Google Play product id -> its price in USD.
    public static Dictionary<string, object> googlePlayProducts = new Dictionary<string, object>
    {
        { "gems_60", 0.99 },
        { "gems_300", 4.99 },
        { "gems_980", 14.99 },
        { "monthly_card", 4.99 },
    };
}

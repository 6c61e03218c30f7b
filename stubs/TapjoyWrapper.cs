// Stand-in for the Tapjoy ads plug-in's wrapper: logs each call.
using UnityEngine;

public class TapjoyWrapper
{
    public static void initTapjoyWrapper()
    {
        Debug.Log("TapjoyWrapper.initTapjoyWrapper");
    }

    public static void TrackPurchase(string productId, string currency, double price)
    {
        Debug.Log("TapjoyWrapper.TrackPurchase " + productId + " " + currency + " " + price);
    }
}

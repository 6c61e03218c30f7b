// Stand-in for the payment service's plug-in: logs the payment request; nothing is paid.
using UnityEngine;

public class IDGVPayment
{
    public static void payWithGVID(int price, string itemName, string callbackInfo)
    {
        Debug.Log("IDGVPayment.payWithGVID " + price + " " + itemName + " " + callbackInfo);
    }
}

// Stand-in for the Google Play in-app billing plug-in. It answers every purchase unpaid,
// unless a test's own call sets Paid; then it issues a signed purchase that can be consumed once.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;

public class iabWrapper
{
    public delegate void cbFunc(object[] ret);

    // Off by default; nothing outside the tests sets it.
    public static bool Paid = false;

    static readonly byte[] signingKey = RandomNumberGenerator.GetBytes(32);
    static readonly HashSet<string> unconsumed = new HashSet<string>();

    public static void init(string key, cbFunc cb)
    {
        Debug.Log("iabWrapper.init key " + key);
        cb(new object[] { !string.IsNullOrEmpty(key) });
    }

    public static void purchase(string productId, int requestCode, string payload, cbFunc cb)
    {
        Debug.Log("iabWrapper.purchase " + productId + " " + requestCode + " " + payload);
        if (!Paid)
        {
            cb(new object[] { false });
            return;
        }
        string purchaseJson = JsonMapper.ToJson(new Dictionary<string, string>
        {
            { "orderId", Guid.NewGuid().ToString("N") },
            { "productId", productId },
            { "developerPayload", payload },
        });
        string signature = Convert.ToBase64String(HMACSHA256.HashData(signingKey, Encoding.UTF8.GetBytes(purchaseJson)));
        unconsumed.Add(signature);
        cb(new object[] { true, purchaseJson, signature });
    }

    public static void consume_inapp(string purchaseInfo, string signature, cbFunc cb)
    {
        Debug.Log("iabWrapper.consume_inapp " + purchaseInfo + " " + signature);
        cb(new object[] { unconsumed.Remove(signature) });
    }
}

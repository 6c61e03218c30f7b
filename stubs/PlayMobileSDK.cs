// Stand-in for the PlayMobile sign-in SDK: keeps the game's callback and answers each sign-in
// with {"login", "true", token}, a fresh token for each session.
using System;
using UnityEngine;

public class PlayMobileSDK
{
    static Action<object[]> callBack;
    static string gameId;
    static string sessionToken;

    public static void InitJalnoRexObj(Action<object[]> cb, bool debug)
    {
        Debug.Log("PlayMobileSDK.InitJalnoRexObj debug " + debug);
        callBack = cb;
    }

    public static void LoginSDK(string id)
    {
        Debug.Log("PlayMobileSDK.LoginSDK " + id);
        gameId = id;
        sessionToken = Guid.NewGuid().ToString("N");
        callBack?.Invoke(new object[] { "login", "true", sessionToken });
    }

    public static void SwitchAccount()
    {
        Debug.Log("PlayMobileSDK.SwitchAccount ends session " + sessionToken);
        LoginSDK(gameId);
    }

    public static void BindAccount()
    {
        Debug.Log("PlayMobileSDK.BindAccount binds the account of session " + sessionToken);
    }
}

// Plays the game's part once: starts the SDKs, signs in, reports the role, buys a product,
// shares, invites and joins a voice room, printing what comes back.
using System;

SDKManager.OnLoginResult = (result, token) => Console.WriteLine("> OnLoginResult " + result + " " + token);
SDKManager.OnSDKSetUserId = userId => Console.WriteLine("> OnSDKSetUserId " + userId);
SDKManager.OnPurchaseInitDone = (result, error) => Console.WriteLine("> OnPurchaseInitDone " + result + " " + error);
SDKManager.OnPurchaseDone = (result, info, error) => Console.WriteLine("> OnPurchaseDone " + result + " " + info + " " + error);

SDKManager.InitSDK();
SDKManager.Login();
SDKManager.SetSDKLoginInfo("{\"UserId\":\"u1\"}");
SDKManager.SDKEnterServer("r1", "Hero", 12, 3, "Zone 3");
SDKManager.SDKLevelUp("r1", "Hero", 13, 3, "Zone 3");
SDKManager.InitPurchase(new[] { "gems_300" }, "{\"price\":500,\"itemName\":\"300 gems\",\"CallBackInfo\":\"order-1\"}");
SDKManager.PurchaseProduct("gems_300", 1, "payload-1");
SDKManager.Share(1, "Hero", "13");
SDKManager.AppInvite();
SDKManager.YunvaVideoLogin("room-1");
SDKManager.YunvaVideoQuit();

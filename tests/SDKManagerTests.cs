/*
 * Drives the static SDKManager against the logging stubs and checks two things: what comes back
 * through the four callbacks and what the stubs print. Each test gets a fresh answers list, and
 * the constructor wires that list to those callbacks. Log captures console output for the span of
 * one call. Static state such as IsInited, PayUserId and PaySDKUserId outlives a test, so each
 * test sets what it relies on, using SetPrivate for private fields, and puts public values back at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;
using Xunit;

// SDKManager keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SDKManagerTests
{
    readonly List<string> answers = new List<string>();

    /// <summary>
    /// xUnit builds a new instance per test, so re-pointing the static callbacks here keeps earlier
    /// tests' answers out of this list; Paid is reset so purchases are refused unless a test opts
    /// in.
    /// </summary>
    public SDKManagerTests()
    {
        SDKManager.OnLoginResult = (result, token) => answers.Add("login " + result + " " + token);
        SDKManager.OnSDKSetUserId = userId => answers.Add("userId " + userId);
        SDKManager.OnPurchaseInitDone = (result, error) => answers.Add("init " + result + " " + error);
        SDKManager.OnPurchaseDone = (result, info, error) => answers.Add("purchase " + result + " " + info + " " + error);
        iabWrapper.Paid = false;
    }

    /// <summary>
    /// The Debug stub writes to Console.Out, so swapping in a StringWriter captures every stub call
    /// made inside the action.
    /// </summary>
    static string Log(Action call)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            call();
        }
        finally
        {
            // Restored in finally so an exception from the call does not leave later output
            // captured.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    static void SetPrivate(string field, object value)
    {
        // A misspelt field name makes GetField return null, and SetValue then throws, failing the
        // test.
        typeof(SDKManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
    }

    [Fact]
    public void InitSDKBringsUpEachSDK()
    {
        string log = Log(SDKManager.InitSDK);

        Assert.Contains("YunVaVedio.InitVideoAndroid " + SDKManager.YunvaAppId, log);
        Assert.Contains("PlayMobileSDK.InitJalnoRexObj", log);
        Assert.Contains("AppsFlyer.initAppsFlyer", log);
        Assert.Contains("FaceBookSDK.FaceBookInit", log);
        Assert.Contains("TapjoyWrapper.initTapjoyWrapper", log);
        // The expected platform and channel numbers are what InitSDK leaves behind; the later
        // channel-rule test depends on this channel.
        Assert.Equal(2, SDKManager.GetPlatform());
        Assert.Equal(47, SDKManager.GetChannel());
    }

    [Fact]
    public void LoginSignsInOnlyAfterInitAndReportsFailure()
    {
        // Another test may already have run InitSDK, so the private flag is cleared to prove Login
        // does nothing, and calls no callback, before init.
        SetPrivate("IsInited", false);
        SDKManager.Login();
        Assert.Empty(answers);

        SDKManager.InitSDK();
        string log = Log(() => SDKManager.Login());
        Assert.Contains("PlayMobileSDK.LoginSDK com.alribex.iddot", log);
        // The stub answers LoginSDK at once with "login", "true", token; SDKManager turns that
        // into result 0 plus the token, also kept as LastToken.
        Assert.Equal("login 0 " + SDKManager.LastToken, Assert.Single(answers));
        Assert.False(string.IsNullOrEmpty(SDKManager.LastToken));

        // A "false" answer maps to result 2 with the third element passed on as the message.
        SDKManager.SDKCallBackFunc(new object[] { "login", "false", "wrong password" });
        Assert.Equal("login 2 wrong password", answers[1]);
    }

    [Fact]
    public void SwitchAccountSignsANewSessionInAndBindAccountBindsIt()
    {
        SDKManager.InitSDK();
        SDKManager.Login();
        string first = SDKManager.LastToken;

        // SDKLogout is expected to yield a second sign-in with a fresh token, which the stub's
        // SwitchAccount produces by calling LoginSDK again with the saved id.
        SDKManager.SDKLogout();
        string second = SDKManager.LastToken;
        Assert.NotEqual(first, second);
        Assert.Equal(new[] { "login 0 " + first, "login 0 " + second }, answers);

        // The bind log names the second session's token, showing it acts on the current session.
        Assert.Contains("PlayMobileSDK.BindAccount binds the account of session " + second, Log(SDKManager.SDKBindAccount));
    }

    [Fact]
    public void SetSDKLoginInfoRaisesTheUserIdAndGetSDKUserIDWarnsWhileEmpty()
    {
        SDKManager.InitSDK();
        SDKManager.SetSDKLoginInfo("{\"UserId\":\"u1\"}");
        Assert.Equal("userId u1", Assert.Single(answers));

        // JSON without UserId only logs an error; no userId answer is raised, so the count stays
        // at one.
        string log = Log(() => SDKManager.SetSDKLoginInfo("{\"Name\":\"n1\"}"));
        Assert.Contains("ERROR SDKManager SetSDKLoginInfo UserId is Null", log);
        Assert.Single(answers);

        // PaySDKUserId is a public static, so the test sets it directly and empties it again at
        // the end.
        SDKManager.PaySDKUserId = string.Empty;
        Assert.Contains("Error: PaySDKUserId Is Empty Or Null!", Log(() => SDKManager.GetSDKUserID()));
        SDKManager.PaySDKUserId = "p1";
        Assert.Equal("p1", SDKManager.GetSDKUserID());
        SDKManager.PaySDKUserId = string.Empty;
    }

    [Fact]
    public void ChannelRulesAnswerForAThirdPartyChannel()
    {
        SDKManager.InitSDK();

        // After InitSDK fixes the channel, each rule must answer as for a third-party channel.
        Assert.False(SDKManager.NotThirdPlatform());
        Assert.True(SDKManager.UseSDKQuitUI());
        Assert.False(SDKManager.IsQQPlatform());
        Assert.False(SDKManager.UseSDKLogoutUI());
        Assert.False(SDKManager.ShowLogoutUI());
        Assert.False(SDKManager.ShowUserCenterUI());
        Assert.False(SDKManager.IsXiaomiChannel());
        Assert.False(SDKManager.IsHKPlatform());
        Assert.False(SDKManager.IsVNChannel());
        Assert.False(SDKManager.NeedAddSDKUserID());
    }

    [Fact]
    public void RoleReportsReachTheSDKsUnlessARoleFieldIsEmpty()
    {
        // An empty partyName is only warned about and replaced by NoParty; the role still reaches
        // AppsFlyer and Tapjoy.
        string log = Log(() => SDKManager.SDKEnterServer("r1", "Hero", 12, 3, "Zone 3", partyName: ""));
        Assert.Contains("Warning: SDKEnterServer partyName is empty partyName: NoParty", log);
        Assert.Contains("AppsFlyer.login r1", log);
        Assert.Contains("Tapjoy.SetUserID r1", log);

        log = Log(() => SDKManager.SDKLevelUp("r1", "Hero", 13, 3, "Zone 3"));
        // AppsFlyer receives the level with a score of 0.
        Assert.Contains("AppsFlyer.levelAchieved 13 0", log);
        Assert.Contains("FaceBookSDK.levelAchieved 13", log);
        Assert.Contains("Tapjoy.SetUserLevel 13", log);

        // An empty roleName is an error that stops the report, so no AppsFlyer or Tapjoy call
        // appears.
        log = Log(() => SDKManager.SDKEnterServer("r1", "", 12, 3, "Zone 3"));
        Assert.Contains("ERROR: SDKEnterServer info is empty roleId: r1 roleName:  zoneName: Zone 3", log);
        Assert.DoesNotContain("AppsFlyer", log);
        Assert.DoesNotContain("Tapjoy", log);
    }

    [Fact]
    public void PurchaseIsRefusedUnpaidAndConsumedAndTrackedWhenPaid()
    {
        SDKManager.InitSDK();
        // With purchase init cleared, PurchaseProduct still looks up and logs the price but never
        // reaches billing.
        SetPrivate("IsPurchaseInited", false);
        string log = Log(() => SDKManager.PurchaseProduct("gems_980", 1, "pay-0"));
        Assert.Contains("PurchaseProductPrice 14.99", log);
        Assert.DoesNotContain("iabWrapper.purchase", log);
        // An id missing from googlePlayProducts logs a price error naming it.
        Assert.Contains("get product price err. ProductID: nope", Log(() => SDKManager.PurchaseProduct("nope")));

        SDKManager.InitPurchase(new[] { "gems_980" }, "{\"price\":1500,\"itemName\":\"980 gems\",\"CallBackInfo\":\"order-1\"}");
        Assert.Equal("init 0 ", Assert.Single(answers));
        // The JSON price 1500 comes out as 15, and that 15 is what payWithGVID receives below.
        Assert.Equal(15, SDKManager.PayPriceInt);

        log = Log(() => SDKManager.PurchaseProduct("gems_980", 1, "pay-1"));
        Assert.Contains("IDGVPayment.payWithGVID 15 980 gems order-1", log);
        // Billing sees request code 10001 whatever the second argument is.
        Assert.Contains("iabWrapper.purchase gems_980 10001 pay-1", log);
        // Unpaid, the stub answers false, which SDKManager reports as result 1 with empty info and
        // error.
        Assert.Equal("purchase 1  ", answers[1]);

        // Paid, the stub signs the purchase JSON; the answer is result 0 with a JSON carrying bill
        // and sign, and the bill's quotes appear as apostrophes.
        iabWrapper.Paid = true;
        log = Log(() => SDKManager.PurchaseProduct("gems_980", 1, "pay-2"));
        Assert.Contains("TapjoyWrapper.TrackPurchase gems_980 USD 14.99", log);
        Assert.Equal(3, answers.Count);
        Assert.StartsWith("purchase 0 ", answers[2]);
        // The error part is empty, leaving a trailing space that Trim removes before parsing.
        JsonData bill = JsonMapper.ToObject(answers[2].Substring("purchase 0 ".Length).Trim());
        Assert.Contains("'productId':'gems_980'", (string)bill["bill"]);
        Assert.Contains("'developerPayload':'pay-2'", (string)bill["bill"]);
        Assert.False(string.IsNullOrEmpty((string)bill["sign"]));
    }

    [Fact]
    public void InitAndroidSDKAnswersWhetherBillingStarted()
    {
        // The stub's init answers true for a non-empty key and false for an empty one, giving
        // result 0 and result 1 with the failure text.
        SDKManager.InitAndroidSDK("billing-key");
        SDKManager.InitAndroidSDK(string.Empty);

        Assert.Equal(new[] { "init 0 ", "init 1 android PURCHASE_INIT_RESULT_FAILED" }, answers);
    }

    [Fact]
    public void VoiceCallsReachYunVa()
    {
        string log = Log(() =>
        {
            SDKManager.YunvaVideoInit();
            SDKManager.YunvaVideoLogin("room-1");
            SDKManager.YunvaVideoSetModle(2);
            SDKManager.YunvaVideoGetMicrophone(true);
            SDKManager.YunvaVideoStartREC();
            SDKManager.YunvaVideoFinishREC();
            SDKManager.YunvaVideoPausePlay(true);
            SDKManager.YunvaVideoQuitLogin();
            SDKManager.YunvaVideoQuit();
        });

        // Bools are written by string concatenation as True and False; the init and login calls
        // are expected with false and zeros.
        foreach (string call in new[] { "InitVideoAndroid " + SDKManager.YunvaAppId + " False", "InitVideoRecAndroid 0 0",
            "LoginVoiceAndroid room-1 False 0 0", "SetModleAndroid 2", "GetMicrophoneAndroid True", "StartRecAndroid",
            "FinishRecAndroid", "PausePlayAudioAndroid True", "QuitLoginAndroid", "QuitAndroid" })
        {
            Assert.Contains("YunVaVedio." + call, log);
        }
    }

    [Fact]
    public void ShareAndInviteHandFacebookTheirTexts()
    {
        // Types 1, 2 and 3 pick the level-up, gacha (with an optional item name) and match texts.
        string share = "FaceBookSDK.FacebookShare https://fb.me/1269353886458712 | ";
        Assert.Contains(share + "Hero has Leveled up to LVL 13 | Join Hero in ", Log(() => SDKManager.Share(1, "Hero", "13")));
        Assert.Contains(share + "Hero has won some reward from a Gacha box | ", Log(() => SDKManager.Share(2, "Hero")));
        Assert.Contains(share + "Hero has won a skin from a Gacha box | ", Log(() => SDKManager.Share(2, "Hero", "a skin")));
        Assert.Contains(share + "Hero has just won a match | Play ", Log(() => SDKManager.Share(3, "Hero")));
        // An unknown type such as 9 leaves the title, content and image empty, so the logged line
        // ends right after its separators.
        Assert.Contains(share + " |  | " + Environment.NewLine, Log(() => SDKManager.Share(9, "Hero")));

        SDKManager.PayUserId = "p1";
        SDKManager.PayServerId = 7;
        // The invite link carries PayUserId and PayServerId as query values, which are reset
        // afterwards.
        Assert.Contains("FaceBookSDK.FacebookInvite https://fb.me/1269353886458712?user_id=p1&area_id=7 | ", Log(SDKManager.AppInvite));
        SDKManager.PayUserId = string.Empty;
        SDKManager.PayServerId = 0;

        SDKManager.InitSDK();
        // On this channel both store and payment URLs are empty.
        Assert.Equal(string.Empty, SDKManager.GetChineseStoreUrl());
        Assert.Equal(string.Empty, SDKManager.VNPaymentUrl());
    }

    [Fact]
    public void IsLoginSetLogsAndStoresTheFlag()
    {
        // The flag is logged with bool formatting and kept in the public isLogin field.
        Assert.Contains("IsLoginSet flag True", Log(() => SDKManager.IsLoginSet(true)));
        Assert.True(SDKManager.isLogin);
        SDKManager.IsLoginSet(false);
        Assert.False(SDKManager.isLogin);
    }
}

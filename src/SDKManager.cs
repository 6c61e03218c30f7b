/*
 * Connects game code to several native SDKs for an Android build and reports their results back
 * through the static delegate fields. InitSDK sets the platform and channel numbers and starts the
 * voice, login, attribution, social and offerwall SDKs, and login results return through
 * SDKCallBackFunc. A purchase runs InitPurchase, then PurchaseProduct, then PurchaseCallBack, then
 * PurchaseVerityCallback, then ConsumeCallBack, and static fields carry the receipt, signature and
 * tracked product from one step to the next. Every channel check reads ChannelID through
 * GetChannel, so those checks give their intended answers only after InitSDK. Role and level
 * events go to the analytics SDKs, and Share and AppInvite build text and links for FaceBookSDK.
 */
using UnityEngine;
using System.Collections;
using MiniJSON;
using System.Collections.Generic;
using System;

public class SDKManager{
	#region define
	/// <summary>
	/// Raised by DotLoginOrRegCallBack for "reg" results. Result is 0 on status 200, 3 on status
	/// 402 and 2 otherwise. The string is the server message, which is also stored as LastToken on
	/// success.
	/// </summary>
	public delegate void RegisterResutEvent(int Result,string AccessToken);
	public static RegisterResutEvent OnRegisterResult;
	
	/// <summary>
	/// Raised from SDKCallBackFunc (0 on success, 2 on failure, with the SDK's third callback
	/// element as text) and from DotLoginOrRegCallBack (flag taken from ReturnDotJsonStr).
	/// </summary>
	public delegate void LoginResutEvent(int Result, string AccessToken);
	public static LoginResutEvent OnLoginResult;
    
	/// <summary>
	/// Raised by androidInit and InitPurchase. It passes 0 with an empty error on success, or 1
	/// with a failure text.
	/// </summary>
	public delegate void PurchaseInitResultEvent(int Result, string error);
	public static PurchaseInitResultEvent OnPurchaseInitDone;
	
	/// <summary>
	/// Raised by PurchaseCallBack. Result 0 comes with the bill/sign JSON built there, and 1 comes
	/// with two empty strings when the store reports failure.
	/// </summary>
	public delegate void PurchaseResultEvent(int Result, string PurchaseInfo, string ErrorInfo);
	public static PurchaseResultEvent OnPurchaseDone;
	
	public delegate void VoiceGetMicEvent(string MicState);
	public static VoiceGetMicEvent OnVoiceGetMic;
	
	public delegate void VoiceRealNotifyEvent();
	public static VoiceRealNotifyEvent OnVoiceRealNotify;
	
	public delegate void VoiceLoginCallBackEvent();
	public static VoiceLoginCallBackEvent OnVoiceLoginCallBack;
	
    public delegate void JPushResultEvent(string ExtrasJson);
    public static JPushResultEvent OnJPushResult;
	
	public delegate void SMSSDKResultEvent(int result);
    public static SMSSDKResultEvent OnSMSSDKResult;

    public delegate void SDKQuitEvent(bool flag);
    public static SDKQuitEvent OnSDKQuit;

    public delegate void LJSDKQuitEvent(bool flag);
    public static LJSDKQuitEvent OnLJSDKQuit;

    public delegate void SDKLogoutEvent(bool flag);
    public static SDKLogoutEvent OnSDKLogout;

    public delegate void SDKSetUserIdEvent(string str);
    public static SDKSetUserIdEvent OnSDKSetUserId;

    public delegate void SDKChangeLoginEvent();
    public static SDKChangeLoginEvent OnSDKChangeLogin;

    public delegate void CIBFacebookInviteEvent();
    public static CIBFacebookInviteEvent CIBFacebookInvite;

    public delegate void CIBFacebookShareEvent();
    public static CIBFacebookShareEvent CIBFacebookShare;

    /// <summary>
    /// Written only through IsLoginSet, which also logs the new value.
    /// </summary>
    public static bool isLogin = false;

    /// <summary>
    /// Overwritten only on a successful login or registration (SDKCallBackFunc and
    /// ReturnDotJsonStr). A failed attempt keeps the previous token.
    /// </summary>
    public static string LastToken;
	
	#endregion

    /// <summary>
    /// Read only by ChangeLoginAgain for logging. The starting value 2 equals the failure code used
    /// for login results.
    /// </summary>
    public static int TempRst = 2;
    public static string TempToken = string.Empty;

    /// <summary>
    /// Receipt and signature of the last successful store purchase. PurchaseCallBack fills them,
    /// and PurchaseVerityCallback passes them to consume_inapp. After PurchaseCallBack the receipt
    /// already has its double quotes replaced by single quotes.
    /// </summary>
    static string purchaseinfo = string.Empty;

    static string signature = string.Empty;

    /// <summary>
    /// Set by PurchaseProduct and read by ConsumeCallBack for purchase tracking. The price is only
    /// overwritten when the product is found in the price table, so an unknown product keeps the
    /// previous purchase's price.
    /// </summary>
    static string TrackProductID = string.Empty;
    static double TrackProductPrice;


	#region private
	/// <summary>
	/// InitSDK sets this to 2. InitPurchase and PurchaseProduct take their Android store branches
	/// only when it equals 2.
	/// </summary>
	static int SDKPlatform;
	/// <summary>
	/// Login returns at once until InitSDK sets this as its last step.
	/// </summary>
	static bool IsInited = false;
	/// <summary>
	/// PurchaseProduct stops before any payment call while this is false. androidInit and
	/// InitPurchase set it.
	/// </summary>
	static bool IsPurchaseInited = false;
    /// <summary>
    /// Stays 0 until InitSDK assigns 47. Every channel check compares it, cast to byte, against
    /// SDKConst.SDKChannelType values.
    /// </summary>
    static int ChannelID = 0;
    /// <summary>
    /// InitSDK resets this to an empty string, which matches no case in GetChineseStoreUrl, so that
    /// method then returns an empty string.
    /// </summary>
    static string chineseChannelStr = string.Empty;
	
	/// <summary>
	/// Joins the three parts with single spaces. Callers pass "******" in place of passwords and
	/// private keys so the real values never reach the log.
	/// </summary>
	public static void ShowDebug(string FuncName = "", string ArgName = "",string Value = "")
	{
		Debug.Log(FuncName+" "+ArgName+" "+Value);
	}
	
	public static void IsLoginSet(bool flag)
	{
		ShowDebug("IsLoginSet","flag",flag.ToString());
		isLogin = flag;
	}

    /// <summary>
    /// The cast keeps only the low 8 bits. The values this class assigns (2 for platform, 47 for
    /// channel) fit in a byte.
    /// </summary>
    public static byte GetPlatform()
    {
        ShowDebug("GetPlatform", SDKPlatform.ToString());
        return (byte)SDKPlatform;
    }

    public static byte GetChannel()
    {
        ShowDebug("GetChannel", ChannelID.ToString());
        return (byte)ChannelID;
    }
    
    /// <summary>
    /// True for the own-account channel and the guest channel. SetSDKLoginInfo parses its input
    /// only when this returns false.
    /// </summary>
    public static bool NotThirdPlatform()
    {
        if (GetChannel() == (byte)SDKConst.SDKChannelType.IDOT_OR_FB || GetChannel() == (byte)SDKConst.SDKChannelType.GUEST)
        {
            return true;
        }
        return false;
    }
    
    public static bool IsQQPlatform()
    {
        if (GetChannel() == (byte)SDKConst.SDKChannelType.CMGE_QQ)
        {
            return true;
        }
        return false;
    }
    
    public static void SetQQLoginType(string type)
    {
        
    }

    /// <summary>
    /// This check works the other way from the others: the listed channels return false and every
    /// other channel returns true. Each comparison calls GetChannel again, so one call can write up
    /// to thirteen log lines.
    /// </summary>
    public static bool UseSDKQuitUI()
    {
        ShowDebug("UseSDKQuitUI", "GetChannel", GetChannel().ToString());
        if (GetChannel() == (byte)SDKConst.SDKChannelType.IOS_DA_YING ||
            GetChannel() == (byte)SDKConst.SDKChannelType.CHANNEL_169 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.XM ||
            GetChannel() == (byte)SDKConst.SDKChannelType.CHANNEL_129 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.CHANNEL_164 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.CMGE ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_142 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_nd||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_360 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.LB ||
            GetChannel() == (byte)SDKConst.SDKChannelType.CHANNEL_60)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true only for the five listed channels.
    /// </summary>
    public static bool UseSDKLogoutUI()
    {
        ShowDebug("UseSDKQuitUI", "GetChannel", GetChannel().ToString());
        if (GetChannel() == (byte)SDKConst.SDKChannelType.AM_937 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_142 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_nd ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_360)
        {
            return true;
        }
        return false;
    }
	
	/// <summary>
	/// Returns true for the twelve listed channels and false for any other channel.
	/// </summary>
	public static bool ShowLogoutUI()
    {
        ShowDebug("ShowLogoutUI", "GetChannel", GetChannel().ToString());
        if (GetChannel() == (byte)SDKConst.SDKChannelType.IOS_DD || GetChannel() == (byte)SDKConst.SDKChannelType.HUAWEI || GetChannel() == (byte)SDKConst.SDKChannelType.AM_937 || 
            GetChannel() == (byte)SDKConst.SDKChannelType.IOS_DA_YING || GetChannel() == (byte)SDKConst.SDKChannelType.YYH ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93 || GetChannel() == (byte)SDKConst.SDKChannelType.AM_142 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_nd || GetChannel() == (byte)SDKConst.SDKChannelType.AM_93_360 ||
            GetChannel() == (byte)SDKConst.SDKChannelType.HAO_YOU_XI || GetChannel() == (byte)SDKConst.SDKChannelType.CMGE ||
            GetChannel() == (byte)SDKConst.SDKChannelType.LB)
        {
            return true;
        }
        return false;
    }

    public static bool ShowUserCenterUI()
    {
        ShowDebug("ShowUserCenterUI", "GetChannel", GetChannel().ToString());
        if (GetChannel() == (byte)SDKConst.SDKChannelType.AM_937)
        {
                return true;
        }
        return false;
    }

    public static bool IsHKPlatform()
    {
        return false;
    }
    
    public static Dictionary<string, string> GetHKPriceList()
    {
        return null;
    }

    /// <summary>
    /// For third-party channels, info must be JSON. When it has a "UserId" key, that value goes to
    /// OnSDKSetUserId if a handler is attached. A missing key is logged, and own-account or guest
    /// channels ignore info entirely.
    /// </summary>
    public static void SetSDKLoginInfo(string info)
    {
        string strUserId = string.Empty;
        ShowDebug("SetSDKLoginInfo", "info ", info);
        if (!NotThirdPlatform())
        {
            JsonData ja = JsonMapper.ToObject(info);
            if (ja != null)
            {
                // JsonData is used through IDictionary so that Contains can test for the key
                // before it is indexed.
                IDictionary iDic = ja;
                if (iDic.Contains("UserId"))
                {
                    strUserId = (string)ja["UserId"];
                    if (OnSDKSetUserId != null)
                    {
                        ShowDebug("SetSDKLoginInfo", "userId ", strUserId);
                        OnSDKSetUserId(strUserId);
                    }
                }
                else
                {
                    Debug.Log("ERROR SDKManager SetSDKLoginInfo UserId is Null " +info);
                }
            }
            else
            {
                ShowDebug("SetSDKLoginInfo", "json error  ", info);
            }
            
        }
    }

    public static bool NeedAddSDKUserID()
    {
        return false;
    }

    /// <summary>
    /// Returns PaySDKUserId even when it is null or empty. That case is only logged, so callers
    /// must handle an empty result themselves.
    /// </summary>
    public static string GetSDKUserID()
    {
        if (string.IsNullOrEmpty(PaySDKUserId))
        {
            Debug.Log("Error: PaySDKUserId Is Empty Or Null!");
        }
        return PaySDKUserId;
    }
    
	#endregion
	public static bool IsXiaomiChannel()
	{
        string channelLabel = string.Empty;
        ShowDebug("IsXiaomiChannel", "getChannelLabel", channelLabel);
        if(channelLabel == "xiaomi")
        {
            return true;
        }
		return false;
	}
    
	
	public static void NewDelegateNoPar()
	{
		ShowDebug("NewDelegateNoPar", "", "");
	}
	
    /// <summary>
    /// Order matters: voice is set up first, then the login SDK with SDKCallBackFunc as its result
    /// callback, then the channel number, attribution, Facebook and offerwall. IsInited is set only
    /// after all of these calls return, which is what lets Login proceed.
    /// </summary>
    public static void InitSDK()
    {
        SDKPlatform = 2;
        ShowDebug("InitSDK", "SDKPlatform", SDKPlatform.ToString());

        YunvaVideoInit();

        InitFB();

        // Every login result from PlayMobileSDK comes back through SDKCallBackFunc, registered
        // here.
        PlayMobileSDK.InitJalnoRexObj(SDKCallBackFunc, false);
        ChannelID = 47;
        AppsFlyer.initAppsFlyer("YOUR_APPSFLYER_DEV_KEY");
        ShowDebug("InitSDK", "FaceBookInit", "");
        FaceBookSDK.FaceBookInit();

        TapjoyWrapper.initTapjoyWrapper();

        chineseChannelStr = string.Empty;
        IsInited = true;
        ShowDebug("InitSDK", "IsInited", IsInited.ToString());
    }
	public static void UMScreenshotShare(string shareText)
	{
	}
    
    static void InitFB()
    {
    }
	
	#region YunvaVideo
	/// <summary>
	/// Called by InitSDK before any login setup. It uses the YunvaAppId constant and calls the
	/// instance accessor before the Android init calls.
	/// </summary>
	public static void YunvaVideoInit()
	{
        ShowDebug("YunvaVideoInit", "YunvaAppId", YunvaAppId);
        YunVaVedio.GetInstance();
        YunVaVedio.InitVideoAndroid(YunvaAppId, false);
        YunVaVedio.InitVideoRecAndroid(0, 0);
	}
	
	/// <summary>
	/// The remaining YunvaVideo methods each log their arguments and forward them unchanged to the
	/// matching YunVaVedio Android call.
	/// </summary>
	public static void YunvaVideoLogin(string roomID)
	{
		ShowDebug("YunvaVideoLogin", "roomID", roomID);
		YunVaVedio.LoginVoiceAndroid(roomID, false, 0, 0);
	}
	
	public static void YunvaVideoSetModle(int num)
	{
		ShowDebug("YunvaVideoSetModle", "num", num.ToString());
		YunVaVedio.SetModleAndroid(num);
	}
	
	public static void YunvaVideoGetMicrophone(bool flag)
	{
		ShowDebug("YunvaVideoGetMicrophone", "flag", flag.ToString());
		YunVaVedio.GetMicrophoneAndroid(flag);
	}
	
	public static void YunvaVideoStartREC()
	{
		ShowDebug("YunvaVideoStartREC", "", "");
		YunVaVedio.StartRecAndroid();
	}
	
	public static void YunvaVideoFinishREC()
	{
		ShowDebug("YunvaVideoFinishREC", "", "");
		YunVaVedio.FinishRecAndroid();
	}
	
	public static void YunvaVideoPausePlay(bool flag)
	{
		ShowDebug("YunvaVideoPausePlay", "flag", flag.ToString());
		YunVaVedio.PausePlayAudioAndroid(flag);
	}
	
	public static void YunvaVideoQuitLogin()
	{
		ShowDebug("YunvaVideoQuitLogin", "", "");
		YunVaVedio.QuitLoginAndroid();
	}
	
	public static void YunvaVideoQuit()
	{
		ShowDebug("YunvaVideoQuit", "", "");
		YunVaVedio.QuitAndroid();
	}
	#endregion
    
	
	#region DataEye
	public static void DataEyeLogout()
	{
	}
	#endregion

    #region SDK
    public const string YunvaAppId = "YOUR_YUNVA_APP_ID";

    static string gameName = "dot";
    static string blowfishKey = "YOUR_BLOWFISH_KEY";
    static string AppID = "YOUR_APP_ID";
    public static string LJPayUrl = string.Empty;
    /// <summary>
    /// Starting value for the pay price. None of the code shown changes it.
    /// </summary>
    public static int LJPayPrice = 100;
    public static string LJPayItemName = string.Empty;
    public static string LJCallBackInfo = string.Empty;
    public static int LJPayCount = 1;
    public static string LJUserID = string.Empty;
    public static string CMGE_SERVERID = string.Empty;
    public static string CMGE_CallbackInfo = string.Empty;
    public static string CMGE_ServerName = string.Empty;
    public static string CMGE_UserName = string.Empty;
    public static string CMGE_IOS_Price = string.Empty;
    public static string JalnoRexUserID = string.Empty;
    public static string JalnoRexPayPrice = "1.0";
    public static int CMGE_Price = 0;
    public static string PayBalance = string.Empty;
    public static string PayVip = string.Empty;
    public static string PayParty = string.Empty;
    public static string PaySDKUserId = string.Empty;
    public static string PayItemName = string.Empty;
    public static string PayItemDesc = string.Empty;
    public static string PayItemId = string.Empty;
    /// <summary>
    /// Set by InitPurchase from the JSON "price" value using integer division by 100, then passed
    /// to payWithGVID in PurchaseProduct.
    /// </summary>
    public static int PayPriceInt = 0;
    private static float PayPriceFloat = 0f;
    public static string PayReturnUrl = string.Empty;
    public static int PayServerId = 0;
    public static string PayAppName = string.Empty;
    public static string PayUserName = string.Empty;
    /// <summary>
    /// PayUserId and PayServerId become the user_id and area_id query values of the AppInvite link.
    /// </summary>
    public static string PayUserId = string.Empty;
    public static string PayOrderId = string.Empty;
    public static string PayCallBackInfo = string.Empty;
    public static int PayLevel = 1;
    public static string PaySign = string.Empty;
    public static string PaySignType = string.Empty;
    public static string PayPubKey = string.Empty;
    public static string PayServerName = string.Empty;
    public static int QQLoginType = 0;
    public static string QQ_OpenId = string.Empty;
    public static string QQ_Paytoken = string.Empty;
    public static string QQ_Pf = string.Empty;
    public static string QQ_PfKey = string.Empty;


    //qq渠道，获取session id
    public static string getSessionId()
    {
        string Msg = string.Empty;
        ShowDebug("getSessionId", "QQ_SessionId", Msg);
        return Msg;
    }

    public static string getSessionType()
    {
        string Msg = string.Empty;
        ShowDebug("getSessionType", "QQ_SessionType", Msg);
        return Msg;
    }

    public static string getQQAppKey()
    {
        string Msg = string.Empty;
        ShowDebug("getSessionType", "QQ_SessionType", Msg);
        return Msg;
    }

    /// <summary>
    /// The five properties below read and write the public fields they wrap, so a change through
    /// either name is seen through the other.
    /// </summary>
    public static string _openId
    {
        get { return QQ_OpenId; }
        set { QQ_OpenId = value; }
    }

    public static string _paytoken
    {
        get { return QQ_Paytoken; }
        set { QQ_Paytoken = value; }
    }

    public static string _pf
    {
        get { return QQ_Pf; }
        set { QQ_Pf = value; }
    }

    public static string _pfKey
    {
        get { return QQ_PfKey; }
        set { QQ_PfKey = value; }
    }


    public static string _LJUserID
    {
        get { return LJUserID; }
        set { LJUserID = value; }
    }
    #endregion

    #region Delegate/Struct       
    /// <summary>
    /// resultFlag uses 0 for success, 2 for failure and 3 for a registration whose name is already
    /// taken. messageStr is the server's message.
    /// </summary>
    public struct DotJsonResult
    {
        public int resultFlag;
        public string messageStr;
    }
    #endregion

    #region SDK
    /// <summary>
    /// Every argument is logged, then roleId, roleName and zoneName must be non-empty or the method
    /// returns before any SDK call. Only roleId reaches the SDKs; level, zone, balance, vip and
    /// party are logged only.
    /// </summary>
    public static void SDKEnterServer(string roleId = "", string roleName = "", int roleLevel = 1, int zoneId = 1, string zoneName = "", int balance = 0, int vip = 1, string partyName = "无帮派")
    {
        ShowDebug("SDKEnterServer", "info roleId ", roleId);
        ShowDebug("SDKEnterServer", "info roleLevel ", roleLevel.ToString());
        ShowDebug("SDKEnterServer", "info zoneId ", zoneId.ToString());
        ShowDebug("SDKEnterServer", "info zoneName ", zoneName);
        ShowDebug("SDKEnterServer", "info balance ", balance.ToString());
        ShowDebug("SDKEnterServer", "info vip ", vip.ToString());
        ShowDebug("SDKEnterServer", "info roleName", roleName);
        ShowDebug("SDKEnterServer", "info zoneName", zoneName);
        ShowDebug("SDKEnterServer", "info partyName", partyName);

        if (string.IsNullOrEmpty(roleId) || string.IsNullOrEmpty(roleName) || string.IsNullOrEmpty(zoneName))
        {
            Debug.Log("ERROR: SDKEnterServer info is empty roleId: " + roleId + " roleName: " + roleName + " zoneName: " + zoneName);
            return;
        }

        // Only an empty partyName is replaced, not the default value. The replacement is local and
        // feeds nothing but the warning log.
        if (string.IsNullOrEmpty(partyName))
        {
            partyName = "NoParty";
            Debug.Log("Warning: SDKEnterServer partyName is empty partyName: " + partyName);
        }

        AppsFlyer.login(roleId);

        TapjoyUnity.Tapjoy.SetUserID(roleId);
    }

	
	/// <summary>
	/// Applies the same empty-field checks and party replacement as SDKEnterServer, but makes no
	/// SDK call afterwards.
	/// </summary>
	public static void SDKCreateRole(string roleId = "", string roleName = "", int roleLevel = 1, int zoneId = 1, string zoneName = "", int balance = 0, int vip = 1, string partyName = "无帮派")
    {
        ShowDebug("SDKCreateRole", "info", roleId + roleName + roleLevel + zoneId + zoneName + balance + vip + partyName);
		
		if (string.IsNullOrEmpty(roleId) || string.IsNullOrEmpty(roleName) || string.IsNullOrEmpty(zoneName))
        {
            Debug.Log("ERROR: SDKCreateRole info is empty roleId: " + roleId + " roleName: " + roleName + " zoneName: " + zoneName);
            return;
        }
		
		if(string.IsNullOrEmpty(partyName))
		{
			partyName = "NoParty";
			Debug.Log("Warning: SDKCreateRole partyName is empty partyName: " + partyName);
		}
    }

	
	
	/// <summary>
	/// After the same checks as SDKEnterServer, roleLevel goes to all three trackers: as an int to
	/// AppsFlyer and Tapjoy, and as text to FaceBookSDK.
	/// </summary>
	public static void SDKLevelUp(string roleId = "", string roleName = "", int roleLevel = 1, int zoneId = 1, string zoneName = "", int balance = 0, int vip = 1, string partyName = "无帮派")
    {
        ShowDebug("SDKLevelUp", "info", roleId + roleName + roleLevel + zoneId + zoneName + balance + vip + partyName);
		
		if (string.IsNullOrEmpty(roleId) || string.IsNullOrEmpty(roleName) || string.IsNullOrEmpty(zoneName))
        {
            Debug.Log("ERROR: SDKLevelUp info is empty roleId: " + roleId + " roleName: " + roleName + " zoneName: " + zoneName);
            return;
        }
		
		if(string.IsNullOrEmpty(partyName))
		{
			partyName = "NoParty";
			Debug.Log("Warning: SDKLevelUp partyName is empty partyName: " + partyName);
		}		
		
        AppsFlyer.levelAchieved(roleLevel, 0);
        FaceBookSDK.levelAchieved(roleLevel.ToString());

        TapjoyUnity.Tapjoy.SetUserLevel(roleLevel);
    }

   

    public static void SDKExit()
    {
        ShowDebug("SDKLogoutExit","","");
    }

    /// <summary>
    /// Asks PlayMobileSDK to switch account. No state in this class is reset here.
    /// </summary>
    public static void SDKLogout()
    {
        PlayMobileSDK.SwitchAccount();
    }

    public static void SDKRelease()
    {
    }

    public static void CMGE_Show()
    {
    }


    public static void CMGE_Hide()
    {
    }

    public static void SDKEnterUserCenter()
    {

    }

    public static void SDKBindAccount()
    {
        PlayMobileSDK.BindAccount();
    }
    #endregion

    #region Login
    /// <summary>
    /// ret is indexed without bounds checks: the first log line needs at least two elements, and
    /// the "login" case needs three. Any tag other than "login" is logged and then ignored.
    /// </summary>
    public static void SDKCallBackFunc(object[] ret)
    {
        ShowDebug("SDKCallBackFunc", "ret[0]", ret[0].ToString() + ", ret[1] " + ret[1].ToString());
        int flag = 0;
        string resultMsg = string.Empty;

        switch (ret[0].ToString())
        {
            case "login":
                //ret: {login, flag[true/false], token/message}
                if (ret[1].ToString()== "true")
                {
                    ShowDebug("SDKCallBackFunc", "login", "success");
                    flag = 0;
                    // Only a successful login updates LastToken. resultMsg takes ret[2] in both
                    // cases, so on failure the SDK's message reaches OnLoginResult in the token
                    // position.
                    LastToken = ret[2].ToString();
                    CMGE_Show();
                }
                else
                {
                    ShowDebug("SDKCallBackFunc", "login", "fail");
                    flag = 2;
                }
                resultMsg = ret[2].ToString();
                ShowDebug("SDKCallBackFunc", "resultMsg", resultMsg);
                if (OnLoginResult != null)
                {
                    OnLoginResult(flag, resultMsg);
                }
                break;
        }
    }

    public static void ChangeLoginAgain()
    {
        ShowDebug("ChangeLoginAgain", "TempRst", TempRst.ToString() + " " + TempToken);
    }

    public static void JPushCallBack(string str)
    {
    }

    public static void GetVerCode(string phone)
    {
    }

    public static void SubmitVerCode(string phone, string code)
    {
    }

    public static void Register(string userName, string password)
    {
        ShowDebug("Register", "userName", userName);
        ShowDebug("Register", "password", string.IsNullOrEmpty(password) ? string.Empty : "******");
    }

    /// <summary>
    /// Returns silently until InitSDK has run. The SDK login starts only when both arguments equal
    /// the empty string. A null argument, or any non-empty user name or password, ends the method
    /// without contacting the SDK.
    /// </summary>
    public static void Login(string userName = "", string password = "")
    {
        ShowDebug("Login", "IsInited", IsInited.ToString());
        if (!IsInited)
        {
            return;
        }
        FBWaitLogin = false;

        ShowDebug("Login", "userName", userName);
        ShowDebug("Login", "password", string.IsNullOrEmpty(password) ? string.Empty : "******");
        if (userName == string.Empty && password == string.Empty)
        {
            PlayMobileSDK.LoginSDK("com.alribex.iddot");
            return;
        }        
    }
    #endregion

    #region FaceBook
	
    public static void FBLogin()
    {
    }
    
    public static void DotIOSLoginOrReg(string dotStyle,string userName,string password)
    {
    }
	
	static bool FBWaitLogin = false;

    public static void FBShare()
    {
    }
    
    public static void FBInvite()
    {
    }
    
    
    public static void LineShare()
    {
    }

    /// <summary>
    /// The key goes to the billing wrapper. Its callback passes a bool in ret[0], which androidInit
    /// turns into IsPurchaseInited and an OnPurchaseInitDone result.
    /// </summary>
    public static void InitAndroidSDK(string key)
    {
		ShowDebug("InitAndroidSDK","key",key);
        iabWrapper.init(key, (object[] ret) =>
            {
                if ((bool)ret[0])
                {
                    androidInit(true);
                    ShowDebug("InitAndroidSDK", "flag", "android init iab sucessed");
                }
                else
                {
                    androidInit(false);
                    ShowDebug("InitAndroidSDK", "flag", "android failed to initialize iab");
                }
            }
            );
    }

    /// <summary>
    /// Success sets IsPurchaseInited and reports 0 with an empty error. Failure clears it and
    /// reports 1 with a fixed failure text.
    /// </summary>
    static void androidInit(bool flag)
    {
        if (flag)
        {
            IsPurchaseInited = true;
            if (OnPurchaseInitDone != null)
            {
                OnPurchaseInitDone(0, string.Empty);
            }
        }
        else
        {
            IsPurchaseInited = false;
            if (OnPurchaseInitDone != null)
            {
                OnPurchaseInitDone(1, "android PURCHASE_INIT_RESULT_FAILED");
            }
        }
		ShowDebug("androidInit","flag",flag.ToString());
    }

    /// <summary>
    /// ret[0] is the success flag, ret[1] the receipt text and ret[2] the signature. If the store
    /// reports success but either string is empty, no event is raised at all.
    /// </summary>
    static void PurchaseCallBack(object[] ret)
    {
        if ((bool)ret[0])
        {
			purchaseinfo = (string)ret[1];
            signature = (string)ret[2];
			
			ShowDebug("PurchaseCallBack","purchase","android purchase success");
			ShowDebug("[PurchaseCallBack]","purchaseinfo",purchaseinfo);
			ShowDebug("[PurchaseCallBack]","signature",signature);
			
			if(purchaseinfo != string.Empty && signature != string.Empty)
			{
				string jsonBill = string.Empty;
				
				// Double quotes in the receipt become single quotes so it can sit inside the JSON
				// string value. For example a receipt {"a":1} with signature S gives
				// {"bill":"{'a':1}","sign":"S"}. The static field keeps this changed text, and
				// that changed text is what gets consumed.
				purchaseinfo = purchaseinfo.Replace('"','\'');
				jsonBill = "{\"bill\":\""+purchaseinfo+"\",\"sign\":\""+signature+"\"}";
				
				// Consumption of the stored receipt is requested here, before OnPurchaseDone
				// listeners are told about the purchase.
				PurchaseVerityCallback(true);
				
                if (OnPurchaseDone != null)
                {
                    OnPurchaseDone(0, jsonBill, string.Empty);
                }
                ShowDebug("PurchaseCallBack", "purchase", "android purchase success ");
				ShowDebug("PurchaseCallBack", "JsonStr", jsonBill);
			}
        }
        else
        {
            if (OnPurchaseDone != null)
            {
                OnPurchaseDone(1, string.Empty, string.Empty);
            }
            ShowDebug("PurchaseCallBack", "purchase", "android purchase cancelled");
        }
    }

    /// <summary>
    /// With true it consumes purchaseinfo and signature as they were last stored, so it must follow
    /// a successful PurchaseCallBack. With false it only logs.
    /// </summary>
    public static void PurchaseVerityCallback(bool flag)
    {
        ShowDebug("PurchaseVerityCallback", "flag", flag.ToString());
        if (flag)
        {
			Debug.Log("android Verity success");
            iabWrapper.consume_inapp(purchaseinfo, signature, ConsumeCallBack);
        }
        else
        {
			Debug.Log("android failed to Verity");
        }
    }
	
	/// <summary>
	/// On success it first reports the tracked product and price in USD, as stored by
	/// PurchaseProduct, then calls addMoney. A failed consume is only logged and raises no event.
	/// </summary>
	public static void ConsumeCallBack(object[] ret)
    {
        if ((bool)ret[0])
        {
			if (!string.IsNullOrEmpty(TrackProductID))
			{
				TapjoyWrapper.TrackPurchase(TrackProductID, "USD", TrackProductPrice);
                ShowDebug("[TrackPurchase] success, TrackProductID: " + TrackProductID + ",TrackProductPrice: " + TrackProductPrice);
			}
			else
			{
				ShowDebug("[TrackPurchase] failed, TrackProductID is null or empty.");
			}
			
			ShowDebug("ConsumeCallBack", "flag", "android consume product success");
            addMoney();
        }
        else
        {
			ShowDebug("ConsumeCallBack", "flag", "android failed to consume product");
        }
    }
	
	static void addMoney()
	{
	}
	
    /// <summary>
    /// PubKey is parsed as JSON and must hold an int "price", a string "itemName" and a string
    /// "CallBackInfo". These feed the pay fields used later by PurchaseProduct, and the JSON text
    /// is also the key given to InitAndroidSDK.
    /// </summary>
    public static void InitPurchase(string[] productIdentifiers, string PubKey = "", string appId = "", string priKey = "")
    {
        ShowDebug("InitPurchase", "IsPurchaseInited", IsPurchaseInited.ToString());
        ShowDebug("InitPurchase", "SDKManager.SDKPlatform", SDKPlatform.ToString());
        ShowDebug("InitPurchase", "PubKey", PubKey.ToString());
        ShowDebug("InitPurchase", "appId", appId.ToString());
        ShowDebug("InitPurchase", "priKey", string.IsNullOrEmpty(priKey) ? string.Empty : "******");
        IsPurchaseInited = true;

        JsonData jd = JsonMapper.ToObject(PubKey);
        PayPriceInt = (int)jd["price"];
        // Integer division drops the remainder. For example a price of 499 becomes 4, and anything
        // below 100 becomes 0.
        PayPriceInt = (PayPriceInt / 100);
        PayItemDesc = (string)jd["itemName"];
        PayCallBackInfo = (string)jd["CallBackInfo"];

        if (IsPurchaseInited)
        {
            if (OnPurchaseInitDone != null)
            {
                OnPurchaseInitDone(0, string.Empty);
            }
            return;
        }

        if (SDKPlatform == 2)
        {
            InitAndroidSDK(PubKey);
        }
    }

    /// <summary>
    /// The tracking fields are set before the init check, so they change even when the method then
    /// returns without paying. A purchase result from the store arrives in PurchaseCallBack.
    /// </summary>
    public static void PurchaseProduct(string ProductID = "", int quantity = 1, string RanStr = "", string transid = "", string notifyUrl = "", string UserID = "")
    {
        ShowDebug("PurchaseProduct", "IsPurchaseInited", IsPurchaseInited.ToString());
        TrackProductID = ProductID;
        
        Dictionary<string, object> iDic = SDKConst.googlePlayProducts;
        if (iDic.ContainsKey(ProductID))
        {
            // The price table must store boxed doubles. Unboxing with (double) throws
            // InvalidCastException if a value was stored as an int or float.
            TrackProductPrice = (double)iDic[ProductID];
            ShowDebug("PurchaseProduct", "PurchaseProductPrice", TrackProductPrice.ToString());
        }
        else
        {
            ShowDebug("PurchaseProduct ERROR:", "get product price err. ProductID:", ProductID);
        }

        if (!IsPurchaseInited)
        {
            return;
        }

        ShowDebug("PurchaseProduct", "SDKManager.SDKPlatform", SDKPlatform.ToString());
        ShowDebug("PurchaseProduct", "ProductID", ProductID);
        ShowDebug("PurchaseProduct", "quantity", quantity.ToString());
        ShowDebug("PurchaseProduct", "RanStr", RanStr);
        ShowDebug("PurchaseProduct", "transid", transid);
        ShowDebug("PurchaseProduct", "notifyUrl", notifyUrl);
        ShowDebug("PurchaseProduct", "UserID", UserID);

        // Uses PayPriceInt, PayItemDesc and PayCallBackInfo as InitPurchase last set them, so
        // InitPurchase must run first.
        IDGVPayment.payWithGVID(PayPriceInt, PayItemDesc, PayCallBackInfo);

        if (SDKPlatform == 2)
        {
            // On platform 2 the store purchase uses request code 10001, passes RanStr as the third
            // argument, and sends its result to PurchaseCallBack.
            iabWrapper.purchase(ProductID, 10001, RanStr, PurchaseCallBack);
        }
    }

    static void OnInitComplete()
    {
    }   

    #region Facebook Handler
    static void GetFBInf(string FBStr)
    {
    }

    #endregion
    
    #region Login Handler
    static void FBLoginResultBack(string idStr, string emailStr)
    {
    }

    /// <summary>
    /// JsonStr must be a JSON object with "status" and "message" keys; message must be a string.
    /// Status is compared as text, so a numeric 402 for "reg" gives "402" and result 3. A JsonStyle
    /// other than "login" or "reg" leaves resultFlag at its default 0.
    /// </summary>
    static DotJsonResult ReturnDotJsonStr(string JsonStyle, string JsonStr)
    {
        bool backFlag = false;
        string statusStr = string.Empty;
        string messageStr = string.Empty;
        DotJsonResult result = new DotJsonResult();

        Dictionary<string, object> dic = null;
        if (!string.IsNullOrEmpty(JsonStr))
        {
            // MiniJSON returns a Dictionary<string, object> for a JSON object. Other JSON shapes
            // do not fit this cast.
            dic = (Dictionary<string, object>)Json.Deserialize(JsonStr);
            if (dic.ContainsKey("status") && dic.ContainsKey("message"))
            {
                statusStr = dic["status"].ToString();
                messageStr = (string)dic["message"];
            }
            else
            {
                backFlag = true;
            }
        }
        else
        {
            backFlag = true;
        }
        ShowDebug("ReturnDotJsonStr", "statusStr", statusStr);
        ShowDebug("ReturnDotJsonStr", "messageStr", messageStr);
        ShowDebug("ReturnDotJsonStr", "backFlag", backFlag.ToString());
        ShowDebug("ReturnDotJsonStr", "JsonStyle", JsonStyle);

        // Any status other than "200", including an empty status when the keys are missing, ends
        // as result 2.
        if (JsonStyle == "login")
        {
            if (backFlag)
            {
                result.resultFlag = 2;
            }
            if (statusStr == "200")
            {
                Debug.Log("Login was successful!\n" + messageStr);
                result.resultFlag = 0;
                LastToken = messageStr;
            }
            else
            {
                Debug.Log("Fail to login:\n" + messageStr);
                result.resultFlag = 2;
            }
        }
        else if (JsonStyle == "reg")
        {
            if (backFlag)
            {
                result.resultFlag = 2;
            }
            if (statusStr == "200")
            {
                Debug.Log("Registert was successful!\n" + messageStr);
                result.resultFlag = 0;
                LastToken = messageStr;
            }
            else if (statusStr == "402")
            {
                Debug.Log("Fail to Register name be used:\n" + messageStr);
                result.resultFlag = 3;
            }
            else
            {
                Debug.Log("Fail to Register:\n" + messageStr);
                result.resultFlag = 2;
            }
        }

        result.messageStr = messageStr;
        return result;
    }

    /// <summary>
    /// ret[0] is the style ("login" or "reg") and ret[1] the server JSON. The parsed flag and
    /// message go to OnLoginResult or OnRegisterResult, and other styles reach no event.
    /// </summary>
    static void DotLoginOrRegCallBack(object[] ret)
    {
        DotJsonResult DotJson = ReturnDotJsonStr(ret[0].ToString(), ret[1].ToString());
        if (ret[0].ToString() == "login")
        {
            if (OnLoginResult != null)
            {
                OnLoginResult(DotJson.resultFlag, DotJson.messageStr);
            }
        }
        else if (ret[0].ToString() == "reg")
        {
            if (OnRegisterResult != null)
            {
                OnRegisterResult(DotJson.resultFlag, DotJson.messageStr);
            }
        }
        ShowDebug("DotLoginOrRegCallBack", "ret[0]", ret[0].ToString());
        ShowDebug("DotLoginOrRegCallBack", "DotJson.resultFlag", DotJson.resultFlag.ToString());
        ShowDebug("DotLoginOrRegCallBack", "DotJson.messageStr", DotJson.messageStr.ToString());
    }

    static Dictionary<string, int> fl = null;
    static iabWrapper.cbFunc fm = null;
    static Dictionary<string, int> fn = null;
    #endregion
	
    //VN
    public static void VNPayment()
    {
    }

    public static bool IsVNChannel()
    {
        return false;
    }

    public static string VNPaymentUrl()
    {
		string urlStr = string.Empty;
        ShowDebug("VNPaymentUrl", "urlStr", urlStr);
        return urlStr;
    }

    //ChineseChannel Url
    public static string GetChineseStoreUrl()
    {
        string urlStr = string.Empty;
        // Unknown or empty channel text falls through every case and returns an empty string.
        // "dangle" and "dangle4" share one link.
        switch (chineseChannelStr)
        {
            case "UC":
                urlStr = "http://www.9game.cn/dtxy1/";
                break;
            case "360":
                urlStr = "http://zhushou.360.cn/detail/index/soft_id/3163557";
                break;
            case "HUAWEI":
                urlStr = "http://app.hicloud.com/app/C10383643";
                break;
            case "23QMYX":
                urlStr = "http://m.17168.com//index.php?act=morewonderful.getAppGameDetail&game_id=100023";
                break;
            case "6KWAN":
                urlStr = "http://www.6kw.com/games/34154.html";
                break;
            case "xiaomi":
                urlStr = "http://app.mi.com/details?id=com.melsavo.android.dotaxiyou.mi";
                break;
            case "tencenty":
                urlStr = "http://a.app.qq.com/o/simple.jsp?pkgname=com.tencent.tmgp.dotaxiyou.melsavo.android";
                break;
            case "4399":
                urlStr = "http://a.4399.cn/game-id-90801.html";
                break;
            case "meizu":
                urlStr = "http://app.flyme.cn/games/public/detail?package_name=com.melsavo.android.dotaxiyou.mz";
                break;
            case "chuyou":
                urlStr = "http://www.07073sy.com/ands.html?kw=%E5%88%80%E5%A1%94%E8%A5%BF%E6%B8%B8";
                break;
            case "guopan":
                urlStr = "http://m.guopan.cn/dtxy/";
                break;
            case "oppo":
                urlStr = "http://wap.game.oppomobile.com/game/index/gameId/110565254/sourceCode/2001/clickIndex/1";
                break;
            case "sogou":
                urlStr = "http://shouyou.sogou.com/game-detail-wan_2127.html";
                break;
            case "leshi":
                urlStr = "http://game.letvstore.com/h5/detail/128731.html";
                break;
            case "yunxiaotang":
                urlStr = "http://www.yxtsy.com/app/5028.htm";
                break;
            case "appchina":
                urlStr = "http://m.appchina.com/app/com.melsavo.android.dotaxiyou.yyh";
                break;
            case "dangle":
            case "dangle4":
                urlStr = "http://3g.d.cn/daotaxiyou";
                break;
            case "igame":
                urlStr = "http://www.play.cn/game/gamedetail/5083185.htm";
                break;
            case "baidumobilegame":
                urlStr = "http://shouji.baidu.com/game/9966342.html";
                break;
            case "lenovoopenid":
                urlStr = "http://www.lenovomm.com/appdetail/com.melsavo.android.dotaxiyou.lenovo/0";
                break;
            case "wandoujia":
                urlStr = "http://www.wandoujia.com/apps/com.melsavo.android.dotaxiyou.wdj";
                break;
            case "jinli":
                urlStr = "http://game.gionee.com/Front/Game/detail/?from=gn&id=6388";
                break;
            case "xy":
                urlStr = "http://wap.xyzs.com/app/com.melsavo.dota";
                break;
            case "haimawan":
                urlStr = "http://game.haimawan.com/Details.aspx?fromPage=webgame&sw_id=1B088132-846C-4A9B-99D2-F558CE48377B&t=0";
                break;
            case "ky":
                urlStr = "http://app.m.kuaiyong.com/view/com.melsavo.ios.dotaxiyou.ky";
                break;
            case "iapple":
                urlStr = "http://apps.iiapple.com/app/?soft_id=7000545";
                break;
            case "itools":
                urlStr = "http://m.itools.cn/index.php?m=details&id=12116";
                break;
        }
        return urlStr;
    }

    //share
    public static void Share(int shareType, string playerName = "", string value = "")
    {
        string shareInfoStr = string.Empty;
        string shareContentStr = string.Empty;
        string appUrl = string.Empty;
        string imageUrl = string.Empty;
        switch (shareType)
        {
            case 1:
                shareInfoStr = playerName + " has Leveled up to LVL " + value;
                shareContentStr = "Join " + playerName + " in Destiny of Thrones. Level up to gain several rewards and benefits!";
                imageUrl = "http://cdn.game.example/files/DOT/image/lvlupimg.jpg";
                break;
            case 2:
                // An empty value switches to wording that names no reward. A null value does not
                // equal string.Empty and is concatenated as empty text.
                if (value == string.Empty)
                {
                    shareInfoStr = playerName + " has won some reward from a Gacha box";
                }
                else
                {
                    shareInfoStr = playerName + " has won " + value + " from a Gacha box";
                }
                shareContentStr = " Try your luck to obtain limited edition heroes, valuable skins and many more!";
                imageUrl = "http://cdn.game.example/files/DOT/image/gachaimg.jpg";
                break;
            case 3:
                shareInfoStr = playerName + " has just won a match";
                shareContentStr = "Play Destiny of Thrones and show off your pro skills as you challenge other players around the world!";
                imageUrl = "http://cdn.game.example/files/DOT/image/winner.jpg";
                break;
            default:
                break;
        }

        appUrl = GetCIBFBUrl();
        ShowDebug("Share", "appUrl", appUrl);
        ShowDebug("Share", "shareType", shareType.ToString());
        ShowDebug("Share", "playerName", playerName);
        ShowDebug("Share", "value", value);
        FaceBookSDK.FacebookShare(appUrl, shareInfoStr,shareContentStr,imageUrl);
    }

    //normal invite
    public static void AppInvite()
    {
        string appUrl = string.Empty;
        string imageUrl = "http://cdn.game.example/files/DOT/image/inviteimg.jpg";
        // Appends the player's ids as query values. For example PayUserId "u1" and PayServerId 3
        // add "?user_id=u1&area_id=3" to the app link, and the values are inserted as they are.
        appUrl = GetCIBFBUrl() + "?user_id=" + PayUserId + "&area_id=" + PayServerId;
        ShowDebug("AppInvite", "appUrl", appUrl);
        FaceBookSDK.FacebookInvite(appUrl, imageUrl);
    }

    //url
    public static string GetCIBFBUrl()
    {
        return "https://fb.me/1269353886458712";
    }

    //store url
    public static string GetCIBStoreUrl()
    {
        return "https://play.google.com/store/apps/details?id=com.jalnorex.dot";
    }
    #endregion
}

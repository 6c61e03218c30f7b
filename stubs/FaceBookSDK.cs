// Stand-in for the Facebook plug-in: logs each call with what it would share or send.
using UnityEngine;

public class FaceBookSDK
{
    public static void FaceBookInit()
    {
        Debug.Log("FaceBookSDK.FaceBookInit");
    }

    public static void levelAchieved(string level)
    {
        Debug.Log("FaceBookSDK.levelAchieved " + level);
    }

    public static void FacebookShare(string url, string title, string content, string imageUrl)
    {
        Debug.Log("FaceBookSDK.FacebookShare " + url + " | " + title + " | " + content + " | " + imageUrl);
    }

    public static void FacebookInvite(string appUrl, string imageUrl)
    {
        Debug.Log("FaceBookSDK.FacebookInvite " + appUrl + " | " + imageUrl);
    }
}

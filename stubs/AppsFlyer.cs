// Stand-in for the AppsFlyer attribution plug-in: logs each call.
using UnityEngine;

public class AppsFlyer
{
    public static void initAppsFlyer(string devKey)
    {
        Debug.Log("AppsFlyer.initAppsFlyer " + devKey);
    }

    public static void login(string userId)
    {
        Debug.Log("AppsFlyer.login " + userId);
    }

    public static void levelAchieved(int level, int score)
    {
        Debug.Log("AppsFlyer.levelAchieved " + level + " " + score);
    }
}

// Stand-in for the YunVa voice chat service and the device's microphone: logs each call.
using UnityEngine;

public class YunVaVedio
{
    static YunVaVedio instance;

    public static YunVaVedio GetInstance()
    {
        Debug.Log("YunVaVedio.GetInstance");
        if (instance == null)
        {
            instance = new YunVaVedio();
        }
        return instance;
    }

    public static void InitVideoAndroid(string appId, bool test)
    {
        Debug.Log("YunVaVedio.InitVideoAndroid " + appId + " " + test);
    }

    public static void InitVideoRecAndroid(int a, int b)
    {
        Debug.Log("YunVaVedio.InitVideoRecAndroid " + a + " " + b);
    }

    public static void LoginVoiceAndroid(string roomId, bool flag, int a, int b)
    {
        Debug.Log("YunVaVedio.LoginVoiceAndroid " + roomId + " " + flag + " " + a + " " + b);
    }

    public static void SetModleAndroid(int modle)
    {
        Debug.Log("YunVaVedio.SetModleAndroid " + modle);
    }

    public static void GetMicrophoneAndroid(bool flag)
    {
        Debug.Log("YunVaVedio.GetMicrophoneAndroid " + flag);
    }

    public static void StartRecAndroid()
    {
        Debug.Log("YunVaVedio.StartRecAndroid");
    }

    public static void FinishRecAndroid()
    {
        Debug.Log("YunVaVedio.FinishRecAndroid");
    }

    public static void PausePlayAudioAndroid(bool flag)
    {
        Debug.Log("YunVaVedio.PausePlayAudioAndroid " + flag);
    }

    public static void QuitLoginAndroid()
    {
        Debug.Log("YunVaVedio.QuitLoginAndroid");
    }

    public static void QuitAndroid()
    {
        Debug.Log("YunVaVedio.QuitAndroid");
    }
}

// Stand-in for the Unity engine's console (UnityEngine.Debug): writes each message to standard output.
namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}

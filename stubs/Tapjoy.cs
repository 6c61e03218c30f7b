// Stand-in for the Tapjoy ads SDK (TapjoyUnity.Tapjoy): logs each call.
using UnityEngine;

namespace TapjoyUnity
{
    public class Tapjoy
    {
        public static void SetUserID(string userId)
        {
            Debug.Log("Tapjoy.SetUserID " + userId);
        }

        public static void SetUserLevel(int level)
        {
            Debug.Log("Tapjoy.SetUserLevel " + level);
        }
    }
}

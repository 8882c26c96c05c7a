// Stand-in for the VoodooSauce SDK (ads, analytics and purchases): events are logged, and no
// purchase is made here, so the player is never premium unless a test's own call says so.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class VoodooSauce
{
    internal static bool PremiumForTests;

    public static void TrackCustomEvent(string eventName, Dictionary<string, object> eventProperties)
    {
        Debug.Log("Tracking \"" + eventName + "\" " + string.Join(", ", eventProperties.Select(p => p.Key + "=" + p.Value)));
    }

    public static bool IsPremium()
    {
        return PremiumForTests;
    }
}

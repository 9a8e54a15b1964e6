// Stand-in for the app store's billing: every purchase comes back unpaid here.
using UnityEngine;

public static class InAppStore
{
    /// <summary>Only a test sets this, to stand for a purchase the store reports paid.</summary>
    public static bool paid;

    public static bool Buy(string productId)
    {
        MonoBehaviour.print("[store: " + productId + (paid ? " paid]" : " unpaid]"));
        return paid;
    }
}

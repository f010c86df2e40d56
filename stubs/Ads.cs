// Plain stand-ins for the ad services: they print the ad, reaching no network.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady(string placementId) => false;
        public static void Show(string placementId) => MonoBehaviour.print("Ad: " + placementId);
    }
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowInterstitial() => print("Ad: interstitial");
}

// A plain stand-in for the ad plug-in's InterstitialAds component, not the plug-in: it shows no ad and
// calls no network, and only counts the requests.
using UnityEngine;

public class InterstitialAds : MonoBehaviour
{
    public static int requests;

    public void showInterstitial()
    {
        requests++;
    }
}

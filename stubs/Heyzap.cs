// Stand-in for the Heyzap ad SDK, an ad service that is not rebuilt: Show only logs the interstitial.
using UnityEngine;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static void Show()
        {
            Debug.Log("Heyzap interstitial shown");
        }
    }
}

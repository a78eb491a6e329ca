/*
 * Keeps the last awakened instance in a static field and shows a Heyzap interstitial on request.
 */
using UnityEngine;
using Heyzap;

public class HEYZAPADS : MonoBehaviour
{
    public static HEYZAPADS Instance;

    void Awake()
    {
        Instance = this;
    }
    public void _ADShowHeyzapinteritilail()
    {
        HZInterstitialAd.Show();
    }
}

// Stand-in for Unity's UI Text. Pause.cs and VungleAds.cs import DOTween and Unity Ads and use nothing
// from them, so those namespaces stay empty.
namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.Advertisements
{
}

namespace DG.Tweening
{
}

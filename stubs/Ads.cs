// Stand-ins for the ad services that the game calls: AdMob (admob), Heyzap, Unity Ads
// (UnityEngine.Advertisements). No ad network is reached: each call prints what it would show.
// No interstitial is ready unless a test's own call sets ready. Soomla and UnityEngine.iOS are
// named in using lines only: each holds one internal marker, as a namespace with no type is not
// seen from another assembly.
using System;

namespace admob
{
    public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_RIGHT }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50), SmartBanner = new AdSize(-1, -2);
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static bool interstitialReady;

        public static Admob Instance()
        {
            return instance;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            Console.WriteLine("ad: banner " + instanceName + " shown at " + position);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string instanceName)
        {
            Console.WriteLine("ad: native banner " + instanceName + " shown at " + position);
        }

        public void removeBanner(string instanceName)
        {
            Console.WriteLine("ad: banner " + instanceName + " removed");
        }

        public void removeNativeBanner(string instanceName)
        {
            Console.WriteLine("ad: native banner " + instanceName + " removed");
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        /// <summary>Would ask the network for an ad; there is none here, so nothing arrives.</summary>
        public void loadInterstitial() { }

        public void showInterstitial()
        {
            if (interstitialReady)
                Console.WriteLine("ad: interstitial AdMob");
            interstitialReady = false;
        }
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool ready;

        public static bool IsAvailable()
        {
            return ready;
        }

        /// <summary>Would ask the network for an ad; there is none here, so nothing arrives.</summary>
        public static void fetch() { }

        public static void show()
        {
            if (ready)
                Console.WriteLine("ad: interstitial Heyzap");
            ready = false;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready;

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            if (ready)
                Console.WriteLine("ad: interstitial Unity Ads");
            ready = false;
        }
    }
}

namespace Soomla
{
    static class Marker { }
}

namespace UnityEngine.iOS
{
    static class Marker { }
}

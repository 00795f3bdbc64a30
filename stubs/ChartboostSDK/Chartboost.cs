// Stand-in for the Chartboost ad SDK, no network: a cached interstitial is "shown" as one line on standard output.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public enum CBLocation { MainMenu }

    public static class Chartboost
    {
        private static HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
            {
                Console.WriteLine("Chartboost: interstitial shown at " + location);
            }
        }
    }
}

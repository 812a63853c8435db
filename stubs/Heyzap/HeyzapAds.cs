// Stand-in for the Heyzap ad SDK: shows no ads and says what it was asked.
using System;

namespace com.heyzap.sdk.ads
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start(string publisherId, int flags)
		{
			Console.WriteLine("Heyzap: start for " + publisherId + " with flags " + flags);
		}
	}

	public static class HZVideoAd
	{
		public static void fetch(string tag) { Console.WriteLine("Heyzap: fetch video ad " + tag); }
	}

	public static class HZInterstitialAd
	{
		public static void fetch(string tag) { Console.WriteLine("Heyzap: fetch interstitial ad " + tag); }
	}
}

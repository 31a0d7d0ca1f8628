// Stand-ins for the two ad services (Chartboost and Heyzap): no network, nothing shown; each prints
// what it would show.
using System.Collections.Generic;

namespace Chartboost
{
	public static class CBBinding
	{
		static readonly HashSet<string> spent = new HashSet<string>();
		static bool moreAppsCached, moreAppsShown;

		/// <summary>One interstitial per location is cached at start; showing it spends it.</summary>
		public static bool hasCachedInterstitial(string location) => !spent.Contains(location);

		public static void cacheInterstitial(string location) { spent.Remove(location); }

		public static void showInterstitial(string location)
		{
			if (spent.Add(location))
				System.Console.WriteLine("Chartboost interstitial " + location);
		}

		public static void cacheMoreApps() { moreAppsCached = true; }

		/// <summary>The more-apps page shows once it is cached.</summary>
		public static void showMoreApps()
		{
			if (moreAppsCached)
			{
				moreAppsShown = true;
				System.Console.WriteLine("Chartboost more apps shown");
			}
		}

		/// <summary>The back key closes a shown page and answers true; otherwise false.</summary>
		public static bool onBackPressed()
		{
			if (!moreAppsShown)
				return false;
			moreAppsShown = false;
			System.Console.WriteLine("Chartboost more apps closed");
			return true;
		}

		public static void pause(bool paused) { System.Console.WriteLine("Chartboost pause " + paused); }
	}
}

public static class HZInterstitialAd
{
	public static bool isAvailable(string tag) => true;
	public static void show(string tag) { System.Console.WriteLine("Heyzap interstitial " + tag); }
}

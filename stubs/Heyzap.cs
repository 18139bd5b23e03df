// Stand-in for the Heyzap ads SDK: no ad network; a fetched interstitial is ready at once, and showing it
// prints one line and uses it up.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisher_id, int options) {
		Host.Print("Heyzap started: " + publisher_id);
	}
}

public static class HZInterstitialAd {
	static readonly HashSet<string> ready = new HashSet<string>();

	public static void fetch(string tag) { ready.Add(tag); }

	public static bool isAvailable(string tag) { return ready.Contains(tag); }

	public static void show(string tag) {
		if (ready.Remove(tag)) {
			Host.Print("ad shown: Heyzap interstitial " + tag);
		}
	}
}

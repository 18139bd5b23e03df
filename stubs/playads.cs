// Stand-in for the AdMob Android plugin, Java class com.example.googleplayplugin.playads, made by
// AndroidJavaObject: no ad network; a requested interstitial counts as loaded, and showing it prints one line.
using UnityEngine;

namespace com.example.googleplayplugin {
	public class playads {
		string unitId;

		public void playintads(string unitId) { this.unitId = unitId; }

		public bool isInterstitialLoaded() { return unitId != null; }

		public void displayInterstitial() { Host.Print("ad shown: AdMob interstitial " + unitId); }
	}
}

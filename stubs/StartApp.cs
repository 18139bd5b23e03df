// Stand-in for the StartApp SDK's Unity wrapper: no ad network; loadAd readies an exit ad, and the back key
// shows it (one printed line) while one is ready.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		static bool ready;

		public static void loadAd() { ready = true; }

		public static bool onBackPressed(string gameObjectName) {
			if (!ready) {
				return false;
			}
			ready = false;
			Host.Print("ad shown: StartApp exit ad");
			return true;
		}
	}
}

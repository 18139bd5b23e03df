// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network; a shown ad is one printed line.
namespace UnityEngine.Advertisements {
	public class ShowOptions {
	}

	public static class Advertisement {
		public static void Initialize(string appId, bool testMode) {
		}

		public static void Show(string zoneId = null, ShowOptions options = null) {
			Host.Print("ad shown: Unity Ads " + zoneId);
		}
	}
}

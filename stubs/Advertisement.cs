// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here. An ad counts as ready once
// Initialize was called, and Show shows nothing.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId) {
			initialized = true;
		}
		public static bool IsReady () {
			return initialized;
		}
		public static void Show () { }
	}
}

// Stand-in for the Facebook Audience Network SDK, not the SDK: no network; it writes what a banner does.
using UnityEngine;

namespace AudienceNetwork {
    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);

    public enum AdSize {
        BANNER_HEIGHT_50
    }

    public static class AdSettings {
        public static void AddTestDevice(string deviceID) {
            Debug.Log("Test device added: " + deviceID);
        }
    }

    public class AdView {
        private string placementID;
        public FBAdViewBridgeCallback AdViewDidLoad;
        public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
        public FBAdViewBridgeCallback AdViewWillLogImpression;
        public FBAdViewBridgeCallback AdViewDidClick;

        public AdView(string placementID, AdSize size) {
            this.placementID = placementID;
        }

        public void Register(GameObject gameObject) {
        }

        /// <summary>
        /// Unlike the real SDK, which fetches an ad over the network and reports later, this runs
        /// the load or failure callback at once, inside LoadAd.
        /// </summary>
        public void LoadAd() {
            if (string.IsNullOrEmpty(placementID)) {
                AdViewDidFailWithError("placement ID is missing");
            } else {
                AdViewDidLoad();
            }
        }

        public void ShowCustom(double x, double y, double width) {
            Debug.Log("Banner " + placementID + " shown at x=" + x + " y=" + y + " width=" + width);
            AdViewWillLogImpression();
        }

        public void Dispose() {
            Debug.Log("Banner " + placementID + " freed.");
        }

        public static implicit operator bool(AdView adView) {
            return adView != null;
        }
    }
}

namespace AudienceNetwork.Utility {
    public static class AdUtility {
        public static double screenWidth, screenHeight;

        public static double width() {
            return screenWidth;
        }

        public static double height() {
            return screenHeight;
        }
    }
}

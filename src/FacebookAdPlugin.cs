using AudienceNetwork;
using AudienceNetwork.Utility;
using UnityEngine;
using UnityEngine.UI;


public class FacebookAdPlugin : MonoBehaviour {
    #region Private Fields

    private AdView adView;

    // Use this to autoload ads on Awake.
    public bool autoLoad = false;
    // Use this to automatically show ads as soon as they are loaded.
    public bool autoShow = false;
    // Use this to change placement ID on the fly.
    public string placementID;
    // Use this to setup test device.
    public bool useTestDevice = false;
    public string testDeviceID;

    private bool isLoadedAndReady = false;

    /// <summary>
    /// Static, so shared by every instance: one instance with autoLoad makes all instances load.
    /// </summary>
    public static bool loadNow = false;
    public static bool showAdWhenReady = false;
    private bool isLoading = false;

    #endregion

    #region Unity Methods

    private void Awake() {
        if (autoLoad) {
            loadNow = true;
        }
    }

    private void Load() {
        //Create Ad View Instance on the script.
        adView = new AdView(placementID, AdSize.BANNER_HEIGHT_50);
        //Get Gameobject Reference.
        adView.Register(gameObject);
        //Register delagete methods.
        adView.AdViewDidLoad = OnLoad;
        adView.AdViewDidFailWithError = OnError;
        adView.AdViewWillLogImpression = () => {
            Debug.Log("Ad view logged impression.");
        };
        adView.AdViewDidClick = () => {
            Debug.Log("Ad view clicked.");
        };
        //Add Test Device for Development.
        if (useTestDevice) {
            AdSettings.AddTestDevice(testDeviceID);
        }
        //Load Ad from Network.
        adView.LoadAd();
        Debug.Log("Load Ad Called!");
    }

    #endregion

    #region Ad Network Callback.

    /// <summary>
    /// Ads the view did fail with error.
    /// </summary>
    /// <param name="error">Error.</param>
    private void OnError(string error) {
        Debug.Log("Ad view failed to load with error: " + error);
    }
    /// <summary>
    /// Ads the view did load.
    /// </summary>
    private void OnLoad() {
        Debug.Log("Ad view loaded.");
        //Assign Load status.
        isLoadedAndReady = true;
        //Ad Content is Loaded. Show as per option.
        if (autoShow) {
            // Sets the shared static flag, so other loaded instances show as well.
            showAdWhenReady = true;
        }
    }

    /// <summary>
    /// Shows the add at bottom.
    /// </summary>
    public void ShowAd() {
   
        // Example: a 1080-wide screen gives 540.
        double sW = AdUtility.width() * 0.5f;
        // The top sits 50 above the bottom, matching the 50-high banner size.
        adView.ShowCustom(sW, AdUtility.height() - 50, sW);
    }

    private void OnDestroy() {
        //Free up resources.
        if (adView) {
            adView.Dispose();
        }
        Debug.Log("AdViewTest was destroyed!");
    }

    #endregion

    // Update is called once per frame
    private void Update() {
        // loadNow is never reset, so isLoading keeps Load to a single call.
        if (loadNow && !isLoading) {
            isLoading = true;
            Load();
        }
        if (isLoadedAndReady && showAdWhenReady) {
            ShowAd();
            // Stops Update so the banner is shown only once.
            enabled = false;
        }
    }
}

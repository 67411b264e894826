using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

/// <summary>
/// Persistent ad manager that sets up Appodeal and grants extra time for a finished rewarded video.
/// </summary>
public class adsController : MonoBehaviour,IInterstitialAdListener,IBannerAdListener,IRewardedVideoAdListener {

	public string appKey = "YOUR_APPODEAL_APP_KEY";
	public float point = 100f;
	public static adsController instance;

	public int award;
	public bool awarded;

	// Use this for initialization
	void Awake () {
		// When the shared instance is another copy, that one is destroyed and this copy becomes
		// the shared instance.
		if(instance && instance != this){
			Destroy(instance.gameObject);
		}
		// Kept alive across scene loads so the callbacks stay registered.
		DontDestroyOnLoad(this);
		instance = this;
		init ();


	
	}
	#region All Ad Methodes



	public void onInterstitialLoaded(bool isPrecache) {
		// Called when interstitial is loaded
		// isPrecache shows if the ad has been downloaded
		// automatically for future show (newer SDK's)
		print("Interstitial loaded");
	}
	
	public void onInterstitialFailedToLoad() {
		// Called when interstitial failed to load
		print("Interstitial failed");
	}
	
	public void onInterstitialShown() {
		// Called when interstitial is shown
		print("Interstitial opened");
	}
	
	public void onInterstitialClosed() {
		// Called when interstitial is closed
		print("Interstitial closed");
	}
	
	public void onInterstitialClicked() {
		// Called when interstitial is clicked
		print("Interstitial clicked");
	}
	// Rewarded video callback functions
	public void onRewardedVideoLoaded(bool isloaded) {
		// Called when rewarded video is loaded
		print("Video loaded");
	}
	
	public void onRewardedVideoFailedToLoad() {
		// Called when rewarded video failed to load
		print("Video failed");
	}
	
	public void onRewardedVideoShown() {
		// Called when rewarded video is shown
		print("Video shown");
	}
	
	public void onRewardedVideoClosed(bool finished) {
		// Called when rewarded video is closed
		// finished - if playback was finished
		print("Video closed");
	}
	
	/// <summary>
	/// The reward only takes effect while the level timer is over.
	/// </summary>
	public void onRewardedVideoFinished(double amount, string name) {
		// Called when rewarded video is viewed until the end
		// and reward can be granted to user
		reward ();
	}
	// Banner callback functions
	public void onBannerLoaded(bool precache) {
		// Called when banner is loaded
		// precache - if ad will be shown automatically
		print("banner loaded");
	}
	
	public void onBannerFailedToLoad() {
		// Called when banner failed to load
		print("banner failed");
	}
	
	public void onBannerShown() {
		// Called when banner is shown
		print("banner opened");
	}
	
	public void onBannerClicked() {
		// Called when banner is clicked
		print("banner clicked");
	}





	#endregion
	

	#region Appodeal methodes

	public void init(){
		// These settings are made before initialize so they apply to this session.
		Appodeal.disableNetwork("startapp");
		Appodeal.disableLocationPermissionCheck();
		// Initialize AppodealSDK
		Appodeal.initialize(appKey,Appodeal.INTERSTITIAL |Appodeal.REWARDED_VIDEO|Appodeal.BANNER);
		// Set AppodealSDKevent callback listeners
		Appodeal.setRewardedVideoCallbacks (this);
		Appodeal.setBannerCallbacks (this);
		Appodeal.setInterstitialCallbacks (this);

		
		print("Appodeal initialized.");


	}
	public void showInterstitial()
	{
		print("Show Interstitial function called.");
		// Show Interstitial
		Appodeal.show (Appodeal.INTERSTITIAL);
	}
	
	public void showRewardedVideo()
	{
		print("Rewarded function called.");
		// Show Rewarded video
		Appodeal.show (Appodeal.REWARDED_VIDEO);
	}
	
	public void showHideBanner(bool value)
	{
		// Show or Hide Banner
		if (value == true)
		{
			print("Show Banner function called.");
			// The banner is shown at the top, but hidden with the general banner flag.
			Appodeal.show (Appodeal.BANNER_TOP);
		}
		else
		{
			print("Hide Banner function called.");
			Appodeal.hide(Appodeal.BANNER);
		}
	}
	#endregion

	/// <summary>
	/// Adds 50 seconds and resumes play only when time has run out; a video finished at any other
	/// time grants nothing.
	/// </summary>
	private void reward(){
		if(TimeController.isTimeOver){
			awarded = true;
			Time.timeScale = 1;
			TimeController.timeToCompleteLevel = TimeController.timeToCompleteLevel + 50;
			// Clearing the flag makes a repeated callback grant nothing more.
			TimeController.isTimeOver = false;
			TimeController.Instance.RewardPannel.SetActive(false);
			GamePlayUIController.Instance.ShowControls();

		}
	}
}

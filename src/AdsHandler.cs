/*
 * Runs three ad networks, Chartboost, AppLovin and AdColony, from one Unity component. Start
 * caches Chartboost and AppLovin ads, configures AdColony, then starts a timer that every 60
 * seconds shows the first ready ad. Chartboost callbacks keep two loaded flags in step with the
 * SDK and recache after each close. The static isGameStarted gate lets ShowAllVideoAdds act only
 * until the first timer tick clears it.
 */
using UnityEngine;
using ChartboostSDK;

public class AdsHandler : MonoBehaviour
{	
	
	#region CHARTBOOST
	/// <summary>
	/// The Chartboost events are static, so OnDisable removes these handlers to stop callbacks
	/// reaching a disabled component.
	/// </summary>
	void OnEnable(){
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
	}
	
	void OnDisable(){
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
	}
	#endregion
	private const string AppLovin_SDK_Key = "YOUR_APPLOVIN_SDK_KEY";
	
	private const string App_Version_Colony  = "version:1.0,store:google";
	private const string App_ID_Colony = "YOUR_ADCOLONY_APP_ID";
	private const string Zone_ID_Colony = "YOUR_ADCOLONY_ZONE_ID";
	
	/// <summary>
	/// Only the Chartboost callbacks set these flags; the show methods read them before asking the
	/// SDK to display.
	/// </summary>
	private bool isCBInterstialLoaded, isCBVideoLoaded;
	
	public static AdsHandler instance;
	public static AdsHandler GetInstance(){
		if (instance == null) {
			// Needs a scene object named AdsHandlerObject carrying this component, or
			// GameObject.Find returns null and this line throws.
			instance = GameObject.Find ("AdsHandlerObject").GetComponent<AdsHandler> ();
		}
		
		return instance;
	}
	
	
	
	void Start(){
		CBCache ();
		ApplovinCache ();
		Initialize ();
		ShowAllVideoAdds ();
	}
  /// <summary>
  /// Being static, the flag is shared by every instance and survives scene loads, so once VideoAdds
  /// clears it, ShowAllVideoAdds does nothing.
  /// </summary>
  static bool isGameStarted=true;
  

	
	
	#region APPLOVIN
	//Full Screen Ads
	void ApplovinCache()
	{
		
		AppLovin.SetSdkKey(AppLovin_SDK_Key);
		AppLovin.InitializeSdk();
		
		AppLovin.PreloadInterstitial();
		AppLovin.HasPreloadedInterstitial ();
	}
	#endregion
	
	#region CHARTBOOST
	void CBCache () {
		if (!isCBInterstialLoaded)
			Chartboost.cacheInterstitial (CBLocation.Default);
		
		if (!isCBVideoLoaded)
			Chartboost.cacheRewardedVideo (CBLocation.Default);
	}
	
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		isCBInterstialLoaded = false;
	}
	
	void didCloseInterstitial(CBLocation location) {
		// Caches again after a close so the next show has content; CBCache skips any ad type whose
		// flag is already true.
		CBCache ();
	}
	
	void didCacheInterstitial (CBLocation location) {
		
		isCBInterstialLoaded = true;
	}
	
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error) {
		isCBVideoLoaded = false;
	}
	
	void didCloseRewardedVideo(CBLocation location) {
		CBCache ();
	}
	
	void didCacheRewardedVideo (CBLocation location) {
		isCBVideoLoaded = true;
	}
	
	
	void Show_CB_Interstitial () {
		if (isCBInterstialLoaded) {
			Chartboost.showInterstitial (CBLocation.Default);
			
			// Stops the one-second polling that ShowChartBoost starts while the interstitial is
			// not yet cached.
			CancelInvoke ("Show_CB_Interstitial");
		}
	}
	
	void Show_CB_Video () {
		if (isCBVideoLoaded) {
			Chartboost.showRewardedVideo (CBLocation.Default);
		}
	}
	
	#endregion
	 
 
	
#region VIDEO ADDS PLAYER
	void Show_AppLovin () {
		
		if (AppLovin.HasPreloadedInterstitial ()) {
			
			AppLovin.ShowInterstitial ();
		}else
		{
			 
		}

	}
	
	void Initialize()
	{
		AdColony.OnVideoFinished = OnVideoFinished;
		
		//Configure once during application startup.
		AdColony.Configure(App_Version_Colony, App_ID_Colony, new string[] { Zone_ID_Colony });
		 
	}
	
	void PlayAVideo() {
		if(AdColony.IsVideoAvailable(Zone_ID_Colony))
		{
			Debug.Log ("Play AdColony Video");
			AdColony.ShowVideoAd(Zone_ID_Colony);
		}else{
			Debug.Log ("Video Not Available");
		}
	}

    void OnVideoFinished(bool ad_was_shown) 
	{
		//Called once the ad has finished playing
		Debug.Log("On Video Finished");
    }
	
  	public void ShowAllVideoAdds () {
		if (isGameStarted == true) {
			
			// Cancelling first keeps repeated calls from stacking several 60-second timers.
			CancelInvoke ("VideoAdds");
			InvokeRepeating ("VideoAdds", 0, 60);
			
			ShowChartBoost ();
		}
	}
	
	void ShowChartBoost () {
		if (!isCBInterstialLoaded) {
			InvokeRepeating ("Show_CB_Interstitial", 0, 1);
		} else {
			CancelInvoke ("Show_CB_Interstitial");
			Show_CB_Interstitial ();
		}
	}
	
	/// <summary>
	/// Tries the networks in a fixed order and shows at most one ad per tick; if none is ready,
	/// nothing is shown until the next tick.
	/// </summary>
	void VideoAdds(){
		isGameStarted = false;
		if (AppLovin.HasPreloadedInterstitial ()) {
			
			Show_AppLovin ();
			return;
		}
		
		if (AdColony.IsVideoAvailable(Zone_ID_Colony))
		{
			
			PlayAVideo();
			return;
		}
		
		if (isCBVideoLoaded) {
			Show_CB_Video ();
			return;
		}
		if (isCBInterstialLoaded) {
			Show_CB_Interstitial ();
			return;
		}
		
		 
	}
	#endregion
	 
}

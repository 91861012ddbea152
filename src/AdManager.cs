using UnityEngine;

/// <summary>
/// Inspector ad settings; other scripts reach them through Instance.
/// </summary>
public class AdManager : MonoBehaviour {
	public enum AdMobLocation
	{
		TopLeft,
		TopCenter,
		TopRight,
		Centered,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	public enum AdMobBanner
	{
		Phone_320x50,
		Tablet_300x250,
		Tablet_468x60,
		Tablet_728x90,
		SmartBanner
	}

	public bool bannerEnabled;
	public string androidBannerUnitId;
	public string iosBannerUnitId;
	public AdMobBanner bannerType;
	public AdMobLocation bannerLocation = AdMobLocation.TopCenter;
	public bool interstitialEnabled = true;
	public bool interstitialShowOnStart;
	public string androidInterstitialUnitId;
	public string iosInterstitialUnitId;

	[Header("More Gamers banners")]
	public bool MoreGamersBanners = true;
	public bool MoreGamersSquare = true;

	private bool requesting;
	private bool bannerShown;
	/// <summary>
	/// Static, so the value outlives this object when a scene is loaded; GameManager.Over sets it.
	/// </summary>
	public static bool showInterstitial;

	/// <summary>
	/// Assigned in Awake; GameManager.Start calls ShowBanner through it, so one must be in the
	/// scene.
	/// </summary>
	public static AdManager Instance = null;
	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		// The interstitial queued by the last scene shows once.
		if (interstitialShowOnStart || showInterstitial)
		{
			showInterstitial = false;
			DisplayInterstitial();
		}
	}

	public void ShowBanner () {
		if (!bannerEnabled || bannerShown)
			return;
#if UNITY_IOS
		AdNetwork.ShowBanner(iosBannerUnitId, bannerType, bannerLocation);
#else
		AdNetwork.ShowBanner(androidBannerUnitId, bannerType, bannerLocation);
#endif
		bannerShown = true;
	}

	public void HideBanner () {
		if (!bannerShown)
			return;
		AdNetwork.HideBanner();
		bannerShown = false;
	}

	public void DisplayInterstitial () {
		if (!interstitialEnabled)
			return;
#if UNITY_IOS
		AdNetwork.ShowInterstitial(iosInterstitialUnitId);
#else
		AdNetwork.ShowInterstitial(androidInterstitialUnitId);
#endif
	}
}

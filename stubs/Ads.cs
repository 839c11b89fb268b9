// Stand-ins for the ad networks' SDKs (admob, StartApp, Heyzap, AppLovin, Unity Ads): no key,
// network or store is reached. Each call that would show or remove an ad prints one "ad:" line
// instead. An interstitial or video is ready after its network's init, load, fetch or preload
// call and no longer once shown; showing one that is not ready shows nothing.
using UnityEngine;

namespace admob {

	public enum AdPosition {
		TOP_LEFT,
		TOP_RIGHT,
		TOP_CENTER,
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	}

	public class AdSize {

		string label;

		public AdSize (int width, int height) {
			label = width + "x" + height;
		}

		AdSize (string label) {
			this.label = label;
		}

		public static AdSize SmartBanner { get { return new AdSize("SmartBanner"); } }
		public static AdSize Banner { get { return new AdSize("Banner"); } }
		public static AdSize MediumRectangle { get { return new AdSize("MediumRectangle"); } }

		public override string ToString () {
			return label;
		}
	}

	public class Admob {

		static Admob instance;
		AdSlot interstitial = new AdSlot("admob interstitial");

		public static Admob Instance () {
			if (instance == null) {
				instance = new Admob();
			}
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId) {
		}

		public void loadInterstitial () {
			interstitial.ready = true;
		}

		public bool isInterstitialReady () {
			return interstitial.ready;
		}

		public void showInterstitial () {
			interstitial.Show();
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) {
			Host.Out.WriteLine("ad: admob banner " + name + " " + size + " " + position);
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name) {
			Host.Out.WriteLine("ad: admob native " + name + " " + size + " " + position);
		}

		public void removeNativeBanner (string name) {
			Host.Out.WriteLine("ad: admob remove " + name);
		}

		public void removeBanner (string name) {
			Host.Out.WriteLine("ad: admob remove " + name);
		}
	}
}

namespace StartApp {

	public static class StartAppWrapper {

		static AdSlot slot = new AdSlot("startapp interstitial");

		public static void init () {
			slot.ready = true;
		}

		public static void loadAd () {
			slot.ready = true;
		}

		public static void showAd () {
			slot.Show();
		}

		public static void showSplash () {
			Host.Out.WriteLine("ad: startapp splash");
		}
	}
}

namespace Heyzap {

	public static class HeyzapAds {

		public const int FLAG_NO_OPTIONS = 0;

		public static void start (string publisherId, int flags) {
		}
	}

	public static class HZVideoAd {

		static AdSlot slot = new AdSlot("heyzap video");

		public static void fetch () {
			slot.ready = true;
		}

		public static bool isAvailable () {
			return slot.ready;
		}

		public static void show () {
			slot.Show();
		}
	}

	public static class HZInterstitialAd {

		static AdSlot slot = new AdSlot("heyzap interstitial");

		public static void fetch () {
			slot.ready = true;
		}

		public static bool isAvailable () {
			return slot.ready;
		}

		public static void show () {
			slot.Show();
		}
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {

		static AdSlot slot = new AdSlot("unityads video");

		/// <summary>
		/// The slot is ready as soon as Initialize returns here, whereas the Unity Ads SDK
		/// initializes and loads in the background, so its IsReady turns true only later.
		/// </summary>
		public static void Initialize (string gameId) {
			slot.ready = true;
		}

		public static bool IsReady () {
			return slot.ready;
		}

		public static void Show () {
			slot.Show();
		}
	}
}

public static class AppLovin {

	static AdSlot interstitial = new AdSlot("applovin interstitial");

	public static void SetSdkKey (string sdkKey) {
	}

	public static void InitializeSdk () {
	}

	public static void PreloadInterstitial () {
		interstitial.ready = true;
	}

	public static bool IsPreloadedInterstitialVideo () {
		return interstitial.ready;
	}

	public static void ShowInterstitial () {
		interstitial.Show();
	}
}

/// <summary>One network's interstitial or video: ready once loaded, shown once.</summary>
internal class AdSlot {

	public bool ready;
	string label;

	public AdSlot (string label) {
		this.label = label;
	}

	public void Show () {
		if (ready) {
			ready = false;
			Host.Out.WriteLine("ad: " + label);
		}
	}
}

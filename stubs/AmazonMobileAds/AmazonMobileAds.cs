// Stand-in for the Amazon Mobile Ads plug-in, an ad service that can't be had here: only the members that Solvilix calls.
// It shows no ad: showing a banner prints one line with the registered key and the banner's placement.
using System;

namespace com.amazon.mas.cpt.ads
{
	public interface IAmazonMobileAds
	{
		void SetApplicationKey (ApplicationKey applicationKey);
		void RegisterApplication ();
		Ad CreateFloatingBannerAd (Placement placement);
		LoadingStarted LoadAndShowFloatingBannerAd (Ad ad);
	}

	public class AmazonMobileAdsImpl : IAmazonMobileAds
	{
		public static readonly IAmazonMobileAds Instance = new AmazonMobileAdsImpl ();
		string kunci, terdaftar;

		public void SetApplicationKey (ApplicationKey applicationKey) => kunci = applicationKey.StringValue;
		/// <summary>
		/// Only keeps the key here; the real plug-in registers the app with the ad service.
		/// </summary>
		public void RegisterApplication () => terdaftar = kunci;
		public Ad CreateFloatingBannerAd (Placement placement) => new Ad { placement = placement };

		public LoadingStarted LoadAndShowFloatingBannerAd (Ad ad)
		{
			Console.WriteLine ("ad: floating banner for key " + terdaftar + ", " + ad.placement.Dock + " " + ad.placement.HorizontalAlign + " " + ad.placement.AdFit);
			return new LoadingStarted ();
		}
	}

	public class ApplicationKey
	{
		public string StringValue { get; set; }
	}

	public class Placement
	{
		public Dock Dock { get; set; }
		public HorizontalAlign HorizontalAlign { get; set; }
		public AdFit AdFit { get; set; }
	}

	public enum Dock { BOTTOM }
	public enum HorizontalAlign { CENTER }
	public enum AdFit { FIT_AD_SIZE }

	public class Ad
	{
		internal Placement placement;
	}

	public class LoadingStarted
	{
	}
}

// Stand-in for the ad service: it shows no ads and writes a line for each one it would show.
using System;

public class AdsManager {
	static AdsManager shared=new AdsManager();
	public bool bannerShown;
	public static AdsManager SharedObject(){ return shared; }
	public void ShowBanner(){ bannerShown=true; Console.WriteLine("banner shown"); }
	public void HideBanner(){ bannerShown=false; }
	public void ShowInterstitialAd(){ Console.WriteLine("interstitial shown"); }
}

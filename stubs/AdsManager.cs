// Stand-in for the advert networks (the banner, the interstitial, the Unity video, StartApp and
// Heyzap), which can't be reached here: each call prints which advert would show, and nothing more.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop()
	{
		Console.WriteLine("advert: banner at top");
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("advert: interstitial");
	}

	public void ShowUnityAdd()
	{
		Console.WriteLine("advert: Unity video");
	}

	public void ShowStartApp()
	{
		Console.WriteLine("advert: StartApp");
	}

	public void ShowHeyzappadd()
	{
		Console.WriteLine("advert: Heyzap");
	}
}

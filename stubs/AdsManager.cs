// Stand-in for the ad service behind QUATENEX.Ads: it shows no ad and prints which one it was asked to show.
using System;

public class AdsManager : UnityEngine.Object
{
	public void ShowGamePauseAd() => Console.WriteLine("Ad: game pause");
	public void ShowLevelFailedAd() => Console.WriteLine("Ad: level failed");
	public void ShowLevelCompleteAd() => Console.WriteLine("Ad: level complete");
	public void ShowBackToMainAd() => Console.WriteLine("Ad: back to main");
}

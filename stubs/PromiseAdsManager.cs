// Stand-in for the ad service's plug-in: no ad network is reached; it prints that the more-games
// page was asked for.
using System;

public class PromiseAdsManager
{
	public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

	public void ShowMoreGamesNew()
	{
		Console.WriteLine("ads: more games page asked for");
	}
}

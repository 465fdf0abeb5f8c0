using UnityEngine;

public static class QUATENEX
{
	public static int PLAYER_CASH = PlayerPrefs.GetInt("PLAYER_CASH");
	public static AdsManager Ads = new AdsManager();
}

using UnityEngine;

public class TimeManager : MonoBehaviour
{
	public static bool isTimerPaused;
	public float levelTime;

	void Update()
	{
		if (isTimerPaused)
			return;
		levelTime -= Time.deltaTime;
		if (levelTime <= 0)
			GetComponent<GameManager>().timesUpNow();
	}

	public void setPlayerCash()
	{
		PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
	}
}

/*
 * Runs one level's flow: on load it hides every menu, fills in the level's objective text and
 * freezes play behind the objective menu until the player dismisses it. The pause, fail, time-out
 * and complete handlers each show their menu and stop both Unity time and the static
 * TimeManager.isTimerPaused flag, so gameplay and the level timer halt together. Resuming reverses
 * both. Level completion adds that level's cash, stores the new total and unlock key in
 * PlayerPrefs, and may show the rate prompt. The static PlayerPositionManager.currentLevel,
 * counted from 0, selects the objective, reward and unlock in every step.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	public QuateNex mQuateNex;
	public AudioSource mAudioSource;
	public AudioClip bgMusic;
	public AudioClip levelCompleteSound;

	public TimeManager mTimeManager;
	public PlayerPositionManager mPlayerPosManager;

	public Text cashEarn;
	public GameObject pauseMenu;
	public GameObject levelFailedMenu;
	public GameObject levelCompleteMenu;
	public GameObject timesUp;
	public GameObject objectiveMenu;
	public Text objText;

	public GameObject rateUs;

	public GameObject nextBtn;
	public GameObject congo;

	public int howManyLevels;

	public GameObject env;

	private void Awake()
	{
		env.SetActive(true);
		// Time.timeScale is global and survives scene loads, so a level opened from a paused or
		// failed menu would otherwise start frozen.
		Time.timeScale = 1;
		pauseMenu.SetActive(false);
		levelFailedMenu.SetActive(false);
		levelCompleteMenu.SetActive(false);
		objectiveMenu.SetActive(false);
		timesUp.SetActive(false);
		// This runs in Awake so the text is set before Start opens the objective menu.
		objectiveSetter(PlayerPositionManager.currentLevel);
		rateUs.SetActive(false);
	}

	// Use this for initialization
	void Start()
	{
		// With howManyLevels at 10, levels 0 to 8 get the next button and level 9, the last, shows
		// congo instead.
		if(PlayerPositionManager.currentLevel < howManyLevels-1)
		{
			nextBtn.SetActive(true);
			congo.SetActive(false);
		}
		else
		{
			nextBtn.SetActive(false);
			congo.SetActive(true);
		}

		showObjectives();
		mAudioSource.clip = bgMusic;
		mAudioSource.Play();
	}
	
	public void showObjectives()
	{
		// Play and the timer stay stopped until readForGame or hideObjective runs.
		Time.timeScale = 0;
		objectiveMenu.SetActive(true);
		TimeManager.isTimerPaused = true;
	}

	public void readForGame()
	{
		Time.timeScale = 1;
		hideObjective();
	}

	public void hideObjective()
	{
		objectiveMenu.SetActive(false);
		Time.timeScale = 1;
		TimeManager.isTimerPaused = false;
	}

	public void pauseGame()
	{
		pauseMenu.SetActive(true);
		Time.timeScale = 0;
		TimeManager.isTimerPaused = true;

		// Each ad call runs only when QUATENEX.Ads tests true.
		if (QUATENEX.Ads)
		{
			QUATENEX.Ads.ShowGamePauseAd();
		}
	}

	public void resumeGame()
	{
		pauseMenu.SetActive(false);
		Time.timeScale = 1;
		TimeManager.isTimerPaused = false;
	}

	public void restartGame()
	{
		Application.LoadLevel("loading");
	}

	public void timesUpNow()
	{
		timesUp.SetActive(true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;

		if (QUATENEX.Ads)
		{
			QUATENEX.Ads.ShowLevelFailedAd();
		}
	}

	public void levelFailed()
	{
		levelFailedMenu.SetActive(true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;

		if (QUATENEX.Ads)
		{
			QUATENEX.Ads.ShowLevelFailedAd();
		}
	}

	public void levelComplete()
	{
		levelCompleteMenu.SetActive(true);
		// Cash and unlocks are saved as soon as the menu opens, before the player picks next or
		// back.
		cashEarned(PlayerPositionManager.currentLevel);
		unlockLevels(PlayerPositionManager.currentLevel);
		Time.timeScale = 0;
		TimeManager.isTimerPaused = true;
		rateApp();
		if (QUATENEX.Ads)
		{
			QUATENEX.Ads.ShowLevelCompleteAd();
		}
	}

	void rateApp() {
		// The rate prompt can only appear after completing levels 0, 2, 4, 6 or 8.
		if(PlayerPositionManager.currentLevel == 0 || PlayerPositionManager.currentLevel == 2 ||
			PlayerPositionManager.currentLevel == 4 || PlayerPositionManager.currentLevel == 6 ||
			PlayerPositionManager.currentLevel == 8)
		{
			// GetInt returns 0 for a missing key, so the prompt shows until some other code stores
			// a nonzero "rate".
			if(PlayerPrefs.GetInt("rate") == 0)
				rateUs.SetActive(true);	
		}
	}
	public void playLevelCompleteSounds()
	{
		mAudioSource.clip = levelCompleteSound;
		mAudioSource.Play();
	}

	void objectiveSetter(int number)
	{
		// Level numbers outside 0 to 9 match no case and leave objText unchanged.
		switch (number) {
		case 0:
			objText.text = mQuateNex.levelObjectives [0];
			break;
		case 1:
			objText.text = mQuateNex.levelObjectives [1];
			break;
		case 2:
			objText.text = mQuateNex.levelObjectives [2];
			break;
		case 3:
			objText.text = mQuateNex.levelObjectives [3];
			break;
		case 4:
			objText.text = mQuateNex.levelObjectives [4];
			break;
		case 5:
			objText.text = mQuateNex.levelObjectives [5];
			break;
		case 6:
			objText.text = mQuateNex.levelObjectives [6];
			break;
		case 7:
			objText.text = mQuateNex.levelObjectives [7];
			break;
		case 8:
			objText.text = mQuateNex.levelObjectives [8];
			break;
		case 9:
			objText.text = mQuateNex.levelObjectives [9];
			break;
		}
	}

	void unlockLevels(int number)
	{
		// Completing level n unlocks the key for level n+2 in one-based naming, so 0 sets
		// "levelTwo". Level 9 has no case and unlocks nothing.
		switch (number) {
		case 0:
			PlayerPrefs.SetInt("levelTwo", 1);
			break;
		case 1:
			PlayerPrefs.SetInt("levelThree", 1);
			break;
		case 2:
			PlayerPrefs.SetInt("levelFour", 1);
			break;
		case 3:
			PlayerPrefs.SetInt("levelFive", 1);
			break;
		case 4:
			PlayerPrefs.SetInt("levelSix", 1);
			break;
		case 5:
			PlayerPrefs.SetInt("levelSeven", 1);
			break;
		case 6:
			PlayerPrefs.SetInt("levelEight", 1);
			break;
		case 7:
			PlayerPrefs.SetInt("levelNine", 1);
			break;
		case 8:
			PlayerPrefs.SetInt("levelTen", 1);
			break;
		}
}

	void cashEarned(int number)
	{
		switch (number)
		{
		case 0:
			// The compound assignment yields the new total, so the label shows the running balance
			// and not only the reward. With 500 cash, level 0 shows and saves 1500.
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 1000);    //level 1 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 1:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 2000);    //level 2 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 2:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 3000);    //level 3 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 3:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 4000);    //level 4 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 4:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 5000);    //level 5 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 5:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 6000);    //level 6 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 6:
			cashEarn.text = "Cash Earned " + (QUATENEX.PLAYER_CASH += 7000);    //level 7 cash earned
			PlayerPrefs.SetInt("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 7:
			// Levels 7 to 9 label the same total as "Total Cash", and the reward grows by 2000 per
			// level here, not 1000.
			cashEarn.text = "Total Cash " + (QUATENEX.PLAYER_CASH += 8000);    //level 8 cash earned
			PlayerPrefs.SetInt ("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 8:
			cashEarn.text = "Total Cash " + (QUATENEX.PLAYER_CASH += 10000);    //level 9 cash earned
			PlayerPrefs.SetInt ("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		case 9:
			cashEarn.text = "Total Cash " + (QUATENEX.PLAYER_CASH += 12000);    //level 10 cash earned
			PlayerPrefs.SetInt ("PLAYER_CASH", QUATENEX.PLAYER_CASH);
			break;
		}
	}


	public void nextLevel()
	{
		mTimeManager.setPlayerCash ();
		levelCompleteMenu.SetActive(false);
		Time.timeScale = 1;
		// unlockLevels already ran in levelComplete, so this writes the same key again.
		unlockLevels(PlayerPositionManager.currentLevel);
		// The increment happens before the scene load, so the next level reads the new number in
		// Awake.
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel("levelSelection");
	}

	public void backToMain()
	{
		Application.LoadLevel(1);

		if (QUATENEX.Ads)
		{
			QUATENEX.Ads.ShowBackToMainAd();
		}
	}
}

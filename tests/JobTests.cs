using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		Console.SetOut(output);
		PlayerPrefs.saved.Clear();
		QUATENEX.PLAYER_CASH = 0;
	}

	static void Do(params string[] lines) => lines.ToList().ForEach(Host.Command);
	static GameObject Find(string name) => Engine.Find(name);
	static bool Active(string name) => Find(name).activeSelf;
	static string Sprite(int star) => Find("star" + star).GetComponent<Image>().sprite.name;

	static void Open(int level)
	{
		PlayerPositionManager.currentLevel = level;
		Do("load gameplay", "run 0.02");
	}

	static void Play(int level)
	{
		Open(level);
		Do("click gameManager hideObjective");
	}

	[Fact]
	public void LevelOpensOnItsObjective()
	{
		PlayerPositionManager.currentLevel = 3;
		Do("load loading", "run 1");
		Assert.Equal("gameplay", Engine.scene);
		Assert.True(Active("objective"));
		Assert.Equal("Level 4: park the truck in bay 4", Find("objectiveText").GetComponent<Text>().text);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("music").GetComponent<AudioSource>().isPlaying);
		Do("click gameManager readForGame");
		Assert.False(Active("objective"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeUndoesIt()
	{
		Play(0);
		Do("click gameManager pauseGame");
		Assert.True(Active("pauseMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Ad: game pause", output.ToString());
		Do("click gameManager resumeGame");
		Assert.False(Active("pauseMenu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TimeRunsOutOnlyWhileNotPaused()
	{
		Play(0);
		TimeManager.isTimerPaused = true;
		Do("run 100");
		Assert.False(Active("timesUp"));
		Do("click gameManager resumeGame", "run 59");
		Assert.False(Active("timesUp"));
		Do("run 1");
		Assert.True(Active("timesUp"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Ad: level failed", output.ToString());
	}

	[Theory]
	[InlineData("hazard", false)]
	[InlineData("secondHazard", false)]
	[InlineData("secondHazard", true)]
	public void TruckStayingOnAHazardFailsTheLevelUnlessPaused(string hazard, bool paused)
	{
		Play(0);
		if (paused)
			Do("click gameManager pauseGame");
		Do($"enter {hazard} truck", "run 0.9");
		Assert.False(Active("levelFailed"));
		Do("run 0.2");
		Assert.Equal(!paused, Active("levelFailed"));
		Assert.Equal(!paused, output.ToString().Contains("Vibrate"));
		Assert.Equal(paused ? "road" : "hit", Find(hazard).GetComponent<MeshRenderer>().material.name);
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData("complet")]
	[InlineData("completetwo")]
	public void CompleteAddsCashUnlocksAndPlaysTheWinSound(string trigger)
	{
		QUATENEX.PLAYER_CASH = 500;
		Play(0);
		Do($"click {trigger} complete");
		Assert.True(Active("levelComplete"));
		Assert.Equal("Cash Earned 1500", Find("cashText").GetComponent<Text>().text);
		Assert.Equal(1500, PlayerPrefs.GetInt("PLAYER_CASH"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelTwo"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("rateUs"));
		Assert.Contains("Ad: level complete", output.ToString());
		Assert.True(Find("winSound").GetComponent<AudioSource>().isPlaying);
		Assert.False(Find("music").GetComponent<AudioSource>().isPlaying);
		Do("click gameManager playLevelCompleteSounds");
		Assert.Equal("levelCompleteSound", Find("music").GetComponent<AudioSource>().clip.name);
		Assert.True(Find("music").GetComponent<AudioSource>().isPlaying);
	}

	[Theory]
	[InlineData(0, 0, "Cash Earned 1000", "levelTwo", true, true)]
	[InlineData(0, 1, "Cash Earned 1000", "levelTwo", false, true)]
	[InlineData(1, 0, "Cash Earned 2000", "levelThree", false, true)]
	[InlineData(2, 0, "Cash Earned 3000", "levelFour", true, true)]
	[InlineData(3, 0, "Cash Earned 4000", "levelFive", false, true)]
	[InlineData(4, 0, "Cash Earned 5000", "levelSix", true, true)]
	[InlineData(5, 0, "Cash Earned 6000", "levelSeven", false, true)]
	[InlineData(6, 0, "Cash Earned 7000", "levelEight", true, true)]
	[InlineData(7, 0, "Total Cash 8000", "levelNine", false, true)]
	[InlineData(8, 0, "Total Cash 10000", "levelTen", true, true)]
	[InlineData(9, 0, "Total Cash 12000", null, false, false)]
	public void EachLevelIndexPaysUnlocksAndPrompts(int level, int rated, string cash, string unlocked, bool rateShown, bool nextShown)
	{
		PlayerPrefs.SetInt("rate", rated);
		Play(level);
		Assert.Equal(nextShown, Active("nextButton"));
		Assert.Equal(!nextShown, Active("congo"));
		Do("click complet complete");
		Assert.Equal(cash, Find("cashText").GetComponent<Text>().text);
		Assert.Equal(unlocked, PlayerPrefs.saved.Keys.Except(new[] { "PLAYER_CASH", "rate" }).SingleOrDefault());
		Assert.Equal(rateShown, Active("rateUs"));
	}

	[Fact]
	public void NextLevelSavesUnlocksAndOpensTheNextLevel()
	{
		Play(2);
		Do("click complet complete");
		PlayerPrefs.saved.Clear();
		Do("click gameManager nextLevel");
		Assert.Equal("levelSelection", Engine.scene);
		Assert.Equal(3, PlayerPositionManager.currentLevel);
		Assert.Equal(3000, PlayerPrefs.GetInt("PLAYER_CASH"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelFour"));
		Do("load loading", "run 1");
		Assert.Equal("Level 4: park the truck in bay 4", Find("objectiveText").GetComponent<Text>().text);
	}

	[Fact]
	public void RestartReopensTheLevelAndBackToMainShowsItsAd()
	{
		Play(1);
		Do("click gameManager pauseGame", "click gameManager restartGame");
		Assert.Equal("loading", Engine.scene);
		Do("run 1");
		Assert.Equal("gameplay", Engine.scene);
		Assert.True(Active("objective"));
		Do("click gameManager backToMain");
		Assert.Equal("mainMenu", Engine.scene);
		Assert.Contains("Ad: back to main", output.ToString());
	}

	[Fact]
	public void LoadingFillsTheSliderAndActivatesGameplay()
	{
		Do("load loading");
		var text = Find("loadingText").GetComponent<Text>();
		var slider = Find("loadingSlider").GetComponent<Slider>();
		Do("run 0.1");
		Assert.Null(text.text);
		Do("run 0.02");
		Assert.Equal("Almost Ready", text.text);
		Assert.Equal(0.85f, slider.value, 3);
		Assert.Equal("loading", Engine.scene);
		Do("run 0.02");
		Assert.Equal(0.9f, slider.value);
		Assert.Equal("gameplay", Engine.scene);
	}

	[Fact]
	public void RatingLightsStarsAndOkOpensTheStore()
	{
		Play(0);
		Do("click complet complete");
		Assert.Equal("blackStar", Sprite(0));
		Do("click rateUs ok");
		Assert.True(Active("rateUs"));
		Do("click rateUs rateUs 3");
		Assert.Equal(new[] { "yellowStar", "yellowStar", "yellowStar", "yellowStar", "blackStar" }, Enumerable.Range(0, 5).Select(Sprite));
		Do("click rateUs remindMeLater");
		Assert.False(Active("rateUs"));
	}

	[Theory]
	[InlineData(2, false)]
	[InlineData(3, true)]
	[InlineData(4, true)]
	public void OkOpensTheStoreFromTheLimitUp(int star, bool store)
	{
		Play(0);
		Do("click complet complete", $"click rateUs rateUs {star}", "click rateUs ok");
		Assert.False(Active("rateUs"));
		Assert.Equal(store, output.ToString().Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.truckparking"));
		Assert.Equal(store ? 1 : 0, PlayerPrefs.GetInt("rate"));
	}

	[Theory]
	[InlineData(18.1f, 0, true)]
	[InlineData(17.9f, 0, false)]
	[InlineData(19, 3.9f, true)]
	[InlineData(19, 4.1f, false)]
	public void TruckParksOnlyCloseAndStraight(float z, float yaw, bool parked)
	{
		Play(0);
		Do($"move truck 0 0 {z} {yaw}", "enter parkingZone truck", "run 0.04");
		Assert.Equal(parked, Find("truck").GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(parked, Active("parkedLoading"));
		Do("exit parkingZone truck");
		Assert.False(Find("truck").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Active("parkedLoading"));
	}

	[Fact]
	public void TrafficMovesUntilItTouchesTheTruckAndDestrRemovesIt()
	{
		Play(0);
		var car = Find("trafficCar").transform;
		var tire = Find("tire").transform;
		var start = car.position.z;
		var facing = tire.forward;
		Do("run 0.1");
		Assert.Equal(start + 0.5f, car.position.z, 3);
		Assert.NotEqual(facing, tire.forward);
		Do("enter trafficCar truck", "run 0.1");
		Assert.Equal(start + 0.5f, car.position.z, 3);
		Do("enter destr truck", "enter destr trafficCar");
		Assert.NotNull(Find("truck"));
		Assert.Null(Find("trafficCar"));
	}

	[Fact]
	public void CamerasSwitchAndSkipHandsOverToTheCarCamera()
	{
		Open(0);
		Assert.True(Active("mainCamera"));
		Assert.False(Active("secondCamera"));
		Assert.True(Active("canvas"));
		Assert.False(Active("skipButton"));
		Do("click cutscene ShowSecondCamera");
		Assert.True(Active("secondCamera"));
		Assert.False(Active("mainCamera"));
		Do("click cutscene call1");
		Assert.True(Active("mainCamera"));
		Find("skipButton").SetActive(true);
		Find("carCamera").SetActive(false);
		Do("click skipButton skiphide");
		Assert.False(Active("skipButton"));
		Assert.True(Active("carCamera"));
		Find("skipButton").SetActive(true);
		Find("carCamera").SetActive(false);
		Find("canvas").SetActive(false);
		Do("click cutsceneEnd Start");
		Assert.False(Active("skipButton"));
		Assert.True(Active("carCamera"));
		Assert.True(Active("canvas"));
	}
}

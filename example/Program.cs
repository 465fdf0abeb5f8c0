// The host's part that the Unity player would play: it builds the scenes that the editor would hold and turns typed
// commands into clicks, frames and trigger contacts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	static Host()
	{
		Engine.builder = Build;
		Engine.scenes = new[] { "loading", "mainMenu", "levelSelection", "gameplay" };
		Application.identifier = "com.example.truckparking";
	}

	public static void Main(string[] args)
	{
		PlayerPositionManager.currentLevel = args.Length > 0 ? int.Parse(args[0]) : 0;
		Command("load loading");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.FirstOrDefault())
			{
			case null:
				break;
			case "click":
				Find(w[1]).SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null);
				Engine.Frame();
				break;
			case "run":
				for (var i = 0; i < Math.Round(float.Parse(w[1]) / 0.02f); i++)
					Engine.Frame();
				break;
			case "enter":
				Engine.Enter(Find(w[1]), Find(w[2]));
				break;
			case "exit":
				Engine.Exit(Find(w[1]), Find(w[2]));
				break;
			case "move":
				var t = Find(w[1]).transform;
				t.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
				t.rotation = System.Numerics.Quaternion.Identity;
				t.Rotate(new Vector3(0, float.Parse(w[5]), 0));
				break;
			case "load":
				Engine.Load(w[1]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("Unknown command " + w[0]);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
		}
	}

	static GameObject Find(string name) => Engine.Find(name) ?? throw new ArgumentException("no object " + name);

	static void Show()
	{
		Console.WriteLine("Scene " + Engine.scene);
		foreach (var g in Engine.objects)
			Console.WriteLine($"  {g.name} ({(g.activeSelf ? "active" : "inactive")}): " + string.Join(", ", g.GetComponents<Component>().Select(c => c switch
			{
				Text text => "text \"" + text.text + "\"",
				Slider slider => "value " + slider.value,
				Image image => "sprite " + image.sprite?.name,
				MeshRenderer renderer => "material " + renderer.material?.name,
				Rigidbody body => "kinematic " + body.isKinematic,
				Transform transform when !transform.rotation.IsIdentity || Vector3.Distance(transform.position, default) > 0 =>
					$"position {transform.position}, forward {transform.forward}",
				Transform => null,
				AudioSource audio => "clip " + audio.clip?.name + (audio.isPlaying ? " playing" : " stopped"),
				_ => c.GetType().Name
			}).Where(part => part != null)));
		Console.WriteLine($"timeScale {Time.timeScale}, level {PlayerPositionManager.currentLevel}, cash {QUATENEX.PLAYER_CASH}, saved: "
			+ string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " " + p.Value)));
	}

	static GameObject Make(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

	static void Build(string scene)
	{
		if (scene == "loading")
		{
			var loading = Make("loadingManager").AddComponent<LoadingManager>();
			loading.LevelName = "gameplay";
			loading.loadingText = Make("loadingText").AddComponent<Text>();
			loading.loadingSlider = Make("loadingSlider").AddComponent<Slider>();
		}
		if (scene != "gameplay")
			return;
		var music = Make("music").AddComponent<AudioSource>();
		var game = Make("gameManager").AddComponent<GameManager2>();
		game.mAudioSource = music;
		game.bgMusic = new AudioClip { name = "bgMusic" };
		game.levelCompleteSound = new AudioClip { name = "levelCompleteSound" };
		game.mQuateNex = game.gameObject.AddComponent<QuateNex>();
		game.mQuateNex.levelObjectives = Enumerable.Range(1, 10).Select(n => $"Level {n}: park the truck in bay {n}").ToArray();
		game.howManyLevels = 10;
		game.mTimeManager = game.gameObject.AddComponent<TimeManager>();
		game.mTimeManager.levelTime = 60;
		game.mPlayerPosManager = game.gameObject.AddComponent<PlayerPositionManager>();
		game.pauseMenu = Make("pauseMenu");
		game.levelFailedMenu = Make("levelFailed");
		game.levelCompleteMenu = Make("levelComplete");
		game.cashEarn = Make("cashText").AddComponent<Text>();
		game.nextBtn = Make("nextButton");
		game.congo = Make("congo");
		game.timesUp = Make("timesUp");
		game.objectiveMenu = Make("objective");
		game.objText = Make("objectiveText").AddComponent<Text>();
		game.env = Make("environment");

		var rate = Make("rateUs").AddComponent<rateUsManager>();
		game.rateUs = rate.gameObject;
		rate.yellowStar = new Sprite { name = "yellowStar" };
		rate.blackStar = new Sprite { name = "blackStar" };
		rate.btns = Enumerable.Range(0, 5).Select(i => Make("star" + i)).Select(star => { star.AddComponent<Image>(); return star.AddComponent<Button>(); }).ToArray();
		rate.yourLimit = 3;
		rate.rateLink = "https://play.google.com/store/apps/details?id=";

		var truck = Make("truck", "Player");
		truck.AddComponent<RCC_CarControllerV3>();
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<Collider>();
		truck.AddComponent<TruckSwitchManager>().active = true;

		var bay = Make("parkingZone").AddComponent<ParkingZone>();
		bay.lodng = Make("parkedLoading");
		bay.lodng.SetActive(false);
		bay.transform.position = new Vector3(0, 0, 20);
		bay.transform.Rotate(new Vector3(0, 180, 0));

		var hit = new Material { name = "hit" };
		var hazard = Make("hazard");
		hazard.AddComponent<MeshRenderer>().material = new Material { name = "road" };
		hazard.AddComponent<HazardTrigger>().game = game;
		hazard.GetComponent<HazardTrigger>().mMaterial = hit;
		var secondHazard = Make("secondHazard");
		secondHazard.AddComponent<MeshRenderer>().material = new Material { name = "road" };
		secondHazard.AddComponent<SecondHazardTrigger>().game = game;
		secondHazard.GetComponent<SecondHazardTrigger>().mMaterial = hit;

		var win = Make("winSound").AddComponent<AudioSource>();
		win.clip = new AudioClip { name = "win" };
		var complet = Make("complet").AddComponent<complet>();
		complet.game = game;
		complet.mAudioSource = win;
		complet.nAudioSource = music;
		var completetwo = Make("completetwo").AddComponent<completetwo>();
		completetwo.game = game;
		completetwo.mAudioSource = win;
		completetwo.nAudioSource = music;

		var car = Make("trafficCar", "treficcar");
		car.AddComponent<Collider>();
		car.AddComponent<treficcar>().whichposition = new Vector3(0, 0, 1);
		car.GetComponent<treficcar>().sped = 0.1f;
		var tire = Make("tire", "treficcar").AddComponent<treficcar>();
		tire.iftire = true;
		tire.whichposition = new Vector3(1, 0, 0);
		tire.sped = 10;
		Make("destr").AddComponent<destr>();

		var cameras = Make("cutscene").AddComponent<animation_getting>();
		cameras.MainCamera = Make("mainCamera");
		cameras.SecondCamera = Make("secondCamera");
		var carCamera = Make("carCamera");
		carCamera.SetActive(false);
		cameras.canvass = Make("canvas");
		cameras.skip_button = Make("skipButton");
		var skip = cameras.skip_button.AddComponent<SkipController>();
		skip.SkipButton = cameras.skip_button;
		skip.rcccam = carCamera;
		var cutsceneEnd = Make("cutsceneEnd").AddComponent<SkipButtonController>();
		cutsceneEnd.skipButton = cameras.skip_button;
		cutsceneEnd.rrccam = carCamera;
		cutsceneEnd.sceneCanvas = cameras.canvass;
	}
}

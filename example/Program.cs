// The start: plays Unity's part for the game's scripts. It builds one scene holding every script, wired as the
// Inspector would, then runs the commands read from standard input (see README) and prints a status line after each.
using System;
using System.Collections.Generic;
using UnityEngine;
using ESM;

public static class Program
{
	public static Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

	static GameObject Make(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return Objects[name] = go;
	}

	public static GDPRScript Gdpr()
	{
		GameObject go = Make("GDPR", false);
		GDPRScript gdpr = go.AddComponent<GDPRScript>();
		gdpr.PrivacyPenal = Make("PrivacyPanel");
		go.SetActive(true);
		return gdpr;
	}

	public static SplashController Splash()
	{
		SplashController splash = Make("Splash").AddComponent<SplashController>();
		splash.CompanySplash = Make("CompanyLogo");
		splash.CompanySplash.AddComponent<UI2DSprite>();
		splash.NextSceneLevel = "Map";
		splash.TimeToWait = 3;
		return splash;
	}

	public static SplashScreen Loading()
	{
		SplashScreen loading = Make("Loading").AddComponent<SplashScreen>();
		loading.ContinueButton = Make("Continue", false);
		loading.Phrases = new[] { "Sharpening the harpoon", "Counting the sharks", "Fuelling the jets" };
		loading.SecondsUntilNextPhrase = 1;
		loading.ChangePhrases = loading.ChangePercentage = true;
		return loading;
	}

	public static GameController Game()
	{
		GameObject go = Make("Game", false);
		GameController game = go.AddComponent<GameController>();
		game.Timer = Make("Timer").AddComponent<UILabel>();
		game.LevelWonPanel = Make("LevelWonPanel", false);
		game.LevelLostPanel = Make("LevelLostPanel", false);
		game.Objectives = new[] { Make("Objective1", false), Make("Objective2", false), Make("Objective3", false) };
		game.PauseButton = Make("PauseButton");
		game.Controls = Make("Controls");
		game.Blood = Make("Blood", false);
		game.Blood.AddComponent<UI2DSprite>();
		TweenAlpha bloodTween = game.Blood.AddComponent<TweenAlpha>();
		bloodTween.from = 0.8f;
		bloodTween.to = 0f;
		bloodTween.duration = 3f;
		Make("Player").tag = "Player";
		Make("PlayerTrigger").AddComponent<Collider>().gameObject.tag = "Finish";
		go.SetActive(true);
		return game;
	}

	public static AgressiveAnimal Shark(string name, float x)
	{
		SoundManager.Groups["Shark"] = new[] { new AudioClip { name = "growl", length = 2 }, new AudioClip { name = "splash", length = 1 } };
		GameObject go = Make(name);
		go.tag = "Shark";
		go.transform.position = new Vector3(x, 0, 20);
		AgressiveAnimal shark = go.AddComponent<AgressiveAnimal>();
		shark.WalkAnim = "swim";
		shark.AttackAnim = "bite";
		shark.DeathAnim = "die";
		shark.SoundFXGroup = "Shark";
		shark.WalkSpeed = 2;
		shark.RunSpeed = 6;
		shark.ProbabiltyOfAttacking = 100;
		return shark;
	}

	public static NeutralAnimalIA Fish()
	{
		NeutralAnimalIA fish = Make("Fish").AddComponent<NeutralAnimalIA>();
		fish.WalkAnim = "swim";
		fish.DeathAnim = "die";
		return fish;
	}

	public static ActivateJet Jet(string name)
	{
		ActivateJet jet = Make(name).AddComponent<ActivateJet>();
		jet.Jet2 = Make(name + "Wingman");
		return jet;
	}

	public static OnClickAd Ad(OnClickAd.AdType type, OnClickAd.AdTriggerType trigger)
	{
		GameObject go = Make("AdButton", false);
		OnClickAd ad = go.AddComponent<OnClickAd>();
		ad.adType = type;
		ad.adTriggerType = trigger;
		go.SetActive(true);
		return ad;
	}

	public static UrlButtonStoreDependant Store()
	{
		UrlButtonStoreDependant store = Make("StoreButton").AddComponent<UrlButtonStoreDependant>();
		store.AndroidURL = "market://details?id=com.example.hunting";
		store.IosURL = "itms-apps://itunes.apple.com/app/id0000000000";
		return store;
	}

	public static AudioListener Camera()
	{
		GameObject go = Make("Camera");
		go.AddComponent<SoundsQuickFix>();
		go.AddComponent<ResetTimescale>();
		return go.AddComponent<AudioListener>();
	}

	public static void Do(string command)
	{
		string[] a = command.Split(' ');
		switch (a[0])
		{
			case "wait":
				Engine.Run(float.Parse(a[1]));
				break;
			case "send":
				Objects[a[1]].SendMessage(a[2]);
				break;
			case "level":
				ISMLevelDTO level = new ISMLevelDTO { levelNumber = int.Parse(a[1]), time = float.Parse(a[2]), bullets = int.Parse(a[3]) };
				for (int i = 0; i < 3; i++)
					level.enemiesToKill.Add(new ISMLevelDTO.EnemyToKill { enemyId = (Enemies)i, amount = int.Parse(a[4 + i]) });
				GeneralEventSystem.Instance.LoadLevelWithConfig("Level", level);
				break;
			case "shoot":
				GameEvents.PlayerShot();
				break;
			case "kill":
				GameEvents.AnimalKilled();
				if (a[1] == "soldier") GameEvents.SoldierKilled(); else GameEvents.F16Killed();
				break;
			case "touch":
				Objects[a[1]].SendMessage("OnTriggerEnter", Objects["PlayerTrigger"].GetComponent<Collider>());
				break;
		}
	}

	public static void Main()
	{
		Gdpr();
		Splash();
		SplashScreen loading = Loading();
		GameController game = Game();
		Shark("Shark1", -10);
		Shark("Shark2", 10);
		Fish();
		Jet("F16A");
		Jet("F16B");
		Ad(OnClickAd.AdType.admob, OnClickAd.AdTriggerType.Click);
		Store();
		AudioListener listener = Camera();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Do(line);
			Console.WriteLine($"[timer {game.Timer.text} | sharks {game.SharkAmount} soldiers {game.SoldierAmount} f16s {game.F16Amount} bullets {game.AmountBullets} | {loading.StatusText} {loading.PercentageCompleted} | sound {(listener.enabled ? "on" : "off")}]");
		}
	}
}

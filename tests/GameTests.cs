using System.IO;
using ESM;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter _screen = new StringWriter();

	public GameTests()
	{
		Engine.NewScene();
		System.Console.SetOut(_screen);
	}

	static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Do(command);
	}

	int Count(string line) => _screen.ToString().Split(line).Length - 1;

	[Fact]
	public void SplashFadesTheLogoThenLoadsTheNextScene()
	{
		SplashController splash = Program.Splash();
		UI2DSprite logo = splash.CompanySplash.GetComponent<UI2DSprite>();
		Do("wait 0.9");
		Assert.Equal(1f, logo.alpha);
		Do("wait 0.7");
		Assert.Equal(0f, logo.alpha);
		Assert.Equal("", Application.loadedLevelName);
		Do("wait 1.5");
		Assert.Equal("Map", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenShowsPhraseAndPercentageUntilTheLevelIsReady()
	{
		SplashScreen loading = Program.Loading();
		Do("wait 0.1", "level 1 60 10 1 0 0");
		Assert.Contains(loading.StatusText, loading.Phrases);
		Assert.Equal("90%", loading.PercentageCompleted);
		Assert.False(loading.ContinueButton.activeSelf);
		Do("wait 0.1");
		Assert.True(loading.ContinueButton.activeSelf);
		Assert.Equal("", loading.StatusText + loading.PercentageCompleted);
	}

	[Theory]
	[InlineData("AcceptGdprButton", 1, "true")]
	[InlineData("RejectGdprButton", 0, "false")]
	public void GdprChoiceIsStoredThenSceneOneLoads(string button, int answer, string consent)
	{
		PlayerPrefs.DeleteKey("GDPRPenal");
		GDPRScript gdpr = Program.Gdpr();
		Do("wait 3");
		Assert.True(gdpr.PrivacyPenal.activeSelf);
		Do("send GDPR " + button, "wait 1.9");
		Assert.Equal(answer, PlayerPrefs.GetInt("AdmobGdpr"));
		Assert.Equal(1, PlayerPrefs.GetInt("GDPRPenal"));
		Assert.Equal(consent, Advertisement.metaData["consent"]);
		Assert.False(gdpr.PrivacyPenal.activeSelf);
		Assert.Equal(-1, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ReturningPlayerSkipsThePanelAndThePrivacyLinkOpens()
	{
		PlayerPrefs.SetInt("GDPRPenal", 1);
		GDPRScript gdpr = Program.Gdpr();
		Assert.False(gdpr.PrivacyPenal.activeSelf);
		Do("wait 1.9");
		Assert.Equal(-1, Application.loadedLevel);
		Do("wait 0.2", "send GDPR PrivacyLink");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("Open www.google.com.pk", _screen.ToString());
	}

	[Fact]
	public void LevelStartShowsItsObjectiveCountersAndCountdown()
	{
		GameController game = Program.Game();
		Do("level 2 60 12 3 1 0", "wait 0.1");
		Assert.True(game.Objectives[1].activeSelf);
		Assert.False(game.Objectives[0].activeSelf);
		Assert.Equal(new[] { "3", "1", "0", "12" }, new[] { game.SharkAmount, game.SoldierAmount, game.F16Amount, game.AmountBullets });
		Assert.Equal("59", game.Timer.text);
		Do("wait 12.6");
		Assert.Equal("47", game.Timer.text);
	}

	[Fact]
	public void KillingEveryTargetWinsAndTheTimerThenLosesNothing()
	{
		GameController game = Program.Game();
		Program.Shark("Shark1", 0);
		Do("level 1 5 10 1 1 1", "wait 0.1", "send Shark1 Hit", "kill soldier");
		Assert.False(game.LevelWonPanel.activeSelf);
		Do("kill f16");
		Assert.Equal(new[] { "0", "0", "0" }, new[] { game.SharkAmount, game.SoldierAmount, game.F16Amount });
		Assert.True(game.LevelWonPanel.activeSelf);
		Assert.False(game.PauseButton.activeSelf || game.Controls.activeSelf);
		Do("wait 6");
		Assert.False(game.LevelLostPanel.activeSelf);
	}

	[Fact]
	public void TimeRunningOutLoses()
	{
		GameController game = Program.Game();
		Do("level 1 5 10 1 0 0", "wait 4.9");
		Assert.False(game.LevelLostPanel.activeSelf);
		Do("wait 0.3");
		Assert.True(game.LevelLostPanel.activeSelf);
		Assert.False(game.PauseButton.activeSelf || game.Controls.activeSelf);
		Assert.Equal("", game.Timer.text);
	}

	[Fact]
	public void PauseFreezesTheTimerUntilResumed()
	{
		GameController game = Program.Game();
		Do("level 1 60 10 1 0 0", "wait 1.5", "send Game Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(game.PauseButton.activeSelf);
		Do("wait 5");
		Assert.Equal("58", game.Timer.text);
		Do("send Game Pause", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(game.Controls.activeSelf);
		Assert.Equal("57", game.Timer.text);
	}

	[Fact]
	public void SharkHitsAlwaysBleedOtherHitsOncePerWindow()
	{
		GameController game = Program.Game();
		Do("level 1 60 10 1 0 0", "wait 0.1");
		GameEvents.HitPlayer(false);
		Assert.False(game.Blood.activeSelf);
		GameEvents.HitPlayer(true);
		Assert.True(game.Blood.activeSelf);
		Assert.Matches("Sound hit[12]\nVibrate", _screen.ToString());
		Do("wait 2.9");
		Assert.True(game.Blood.activeSelf);
		Do("wait 0.2");
		Assert.False(game.Blood.activeSelf);
		Assert.Equal(0.8f, game.Blood.GetComponent<UI2DSprite>().alpha);
		Do("wait 17");
		GameEvents.HitPlayer(false);
		Assert.True(game.Blood.activeSelf);
		Do("wait 3.1");
		GameEvents.HitPlayer(false);
		Assert.False(game.Blood.activeSelf);
	}

	[Fact]
	public void WinningGoesBackToTheMapWithTheSameConfig()
	{
		Program.Game();
		Do("level 3 60 10 0 1 0", "wait 0.1", "kill soldier");
		ISMLevelDTO config = null;
		GeneralEventSystem.OnLevelFinishedLoadingWithConfigEvent += c => config = (ISMLevelDTO)c;
		Do("send Game LoadMapAfterWinning", "wait 0.1");
		Assert.Equal("Map", Application.loadedLevelName);
		Assert.True(config.isLevelWon);
		Assert.Equal(3, config.levelNumber);
	}

	[Fact]
	public void AnAnimalDiesAndIsCountedOnce()
	{
		GameController game = Program.Game();
		AgressiveAnimal shark = Program.Shark("Shark1", 0);
		Do("level 1 60 10 2 0 0", "wait 0.5", "send Shark1 Hit");
		Vector3 at = shark.transform.position;
		Do("send Shark1 Hit", "wait 1");
		Assert.Equal("1", game.SharkAmount);
		Assert.False(game.LevelWonPanel.activeSelf);
		Assert.True(shark.GetComponent<Animation>().IsPlaying("die"));
		Assert.Equal(at, shark.transform.position);
		Assert.Equal("Untagged", shark.gameObject.tag);
	}

	[Fact]
	public void AnimalSoundsRepeatAfterTheClipAndThreeSecondsUntilDeath()
	{
		Program.Shark("Shark1", 0);
		SoundManager.Groups["Shark"] = new[] { new AudioClip { name = "growl", length = 1 } };
		Do("wait 3.9");
		Assert.Equal(1, Count("Shark1 sounds growl"));
		Do("wait 0.2", "send Shark1 Hit", "wait 10");
		Assert.Equal(2, Count("Shark1 sounds growl"));
	}

	[Fact]
	public void OneSharkChargesAtATimeAndItsBiteOrDeathFreesTheNextCharge()
	{
		GameController game = Program.Game();
		AgressiveAnimal first = Program.Shark("Shark1", -10), second = Program.Shark("Shark2", 10);
		first.ProbabiltyOfAttacking = second.ProbabiltyOfAttacking = -1;
		Do("wait 0.1", "shoot");
		Assert.False(game.IsSharkAttacking);
		first.ProbabiltyOfAttacking = second.ProbabiltyOfAttacking = 100;
		Do("shoot");
		NavMeshAgent agent = first.GetComponent<NavMeshAgent>();
		Assert.True(first.GetComponent<Animation>().IsPlaying("run"));
		Assert.Equal(first.RunSpeed, agent.speed);
		Assert.Equal(GameObject.FindGameObjectWithTag("Player").transform.position, agent.destination);
		Assert.False(second.GetComponent<Animation>().IsPlaying("run"));
		Do("touch Shark1");
		Assert.True(first.GetComponent<Animation>().IsPlaying("bite"));
		Assert.True(game.Blood.activeSelf);
		Assert.False(game.IsSharkAttacking);
		Do("shoot");
		Assert.True(game.IsSharkAttacking);
		Do("send Shark1 Hit", "shoot");
		Assert.True(second.GetComponent<Animation>().IsPlaying("run"));
	}

	[Fact]
	public void AChargingSharkFleesAfterItsCourageAndWandersAfterTwiceThat()
	{
		GameController game = Program.Game();
		AgressiveAnimal shark = Program.Shark("Shark1", 0);
		shark.RunSpeed = 0;
		shark.WanderRadius = 1000;
		NavMeshAgent agent = shark.GetComponent<NavMeshAgent>();
		Do("wait 0.1", "shoot", "wait 4.9");
		Assert.Equal(new Vector3(), agent.destination);
		Do("wait 0.2");
		Assert.NotEqual(new Vector3(), agent.destination);
		Assert.True(shark.GetComponent<Animation>().IsPlaying("run"));
		Assert.False(game.IsSharkAttacking);
		Do("wait 9.8");
		Assert.True(shark.GetComponent<Animation>().IsPlaying("run"));
		Do("wait 0.2");
		Assert.True(shark.GetComponent<Animation>().IsPlaying("swim"));
		Assert.Equal(shark.WalkSpeed, agent.speed);
	}

	[Fact]
	public void NeutralAnimalWandersFleesWhenShotAndCalmsOnArrival()
	{
		NeutralAnimalIA fish = Program.Fish();
		fish.transform.position = new Vector3(5, -2, 5);
		fish.WanderRadius = 100;
		NavMeshAgent agent = fish.GetComponent<NavMeshAgent>();
		Do("wait 0.02");
		Assert.InRange((agent.destination - new Vector3(5, -2, 5)).magnitude, 0, 100);
		Assert.Equal(-2, agent.destination.y);
		Assert.Equal(fish.WalkSpeed, agent.speed);
		Do("shoot", "wait 0.1");
		Assert.Equal(fish.RunSpeed, agent.speed);
		Do("wait 25");
		Assert.Equal(fish.WalkSpeed, agent.speed);
	}

	[Fact]
	public void TheSecondJetAppearsAfterFourSeconds()
	{
		ActivateJet jet = Program.Jet("F16A");
		Do("wait 3.9");
		Assert.False(jet.Jet2.activeSelf);
		Do("wait 0.2");
		Assert.True(jet.Jet2.activeSelf);
	}

	[Fact]
	public void AdsShowOnEnableOrOnClickOnTheirOwnNetwork()
	{
		PlayerPrefs.SetInt("AdmobGdpr", 1);
		Program.Ad(OnClickAd.AdType.admob, OnClickAd.AdTriggerType.OnEnable);
		Assert.Contains("AdMob interstitial " + Constants.Admob_Intersitial_Android_Id + " shown, [npa, 1]", _screen.ToString());
		Program.Ad(OnClickAd.AdType.unity, OnClickAd.AdTriggerType.Click);
		Assert.Equal(0, Count("Unity Ads"));
		Do("send AdButton OnClick");
		Assert.Equal(1, Count("Unity Ads video shown"));
		Program.Ad(OnClickAd.AdType.chartboet, OnClickAd.AdTriggerType.Click).OnPointerClick(new PointerEventData());
		Assert.Equal(1, Count("Chartboost interstitial shown"));
	}

	[Fact]
	public void TheStoreButtonOpensThePlatformsAddress()
	{
		UrlButtonStoreDependant store = Program.Store();
		Do("send StoreButton OnClick");
		Assert.Contains("Open " + store.AndroidURL, _screen.ToString());
		Application.platform = RuntimePlatform.IPhonePlayer;
		Do("send StoreButton OnClick");
		Assert.Contains("Open " + store.IosURL, _screen.ToString());
	}

	[Fact]
	public void TheSoundSettingTurnsTheListenerOffOrOn()
	{
		PlayerPrefs.SetInt(Preferences.PREF_SOUND_ON, 0);
		AudioListener listener = Program.Camera();
		Do("wait 0.1");
		Assert.False(listener.enabled);
		PlayerPrefs.DeleteKey(Preferences.PREF_SOUND_ON);
		Engine.NewScene();
		listener = Program.Camera();
		listener.enabled = false;
		Do("wait 0.1");
		Assert.True(listener.enabled);
	}

	[Fact]
	public void ResetTimescaleRestoresNormalSpeed()
	{
		Time.timeScale = 0;
		Program.Camera();
		Do("wait 0.1");
		Assert.Equal(1f, Time.timeScale);
	}
}

/*
 * Runs a single level. When the loader delivers an ISMLevelDTO, it sets up the objective panel,
 * the per-enemy counters, the bullets and the countdown, and StartTimer ticks until time runs out
 * or the game stops. Kill events decrement the per-type counters and a total, and reaching zero
 * shows the win panel; a timeout ends the level as lost. It also holds the shared IsSharkAttacking
 * flag used by animals, gates player damage through a periodic attack window, and pauses by
 * freezing Time.timeScale.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System;
using ESM;

public class GameController : Bigfoot.Singleton<GameController>
{
    public UILabel Timer;
    [HideInInspector]
    public bool IsGamePlaying = true;
    [HideInInspector]
    public bool GameRunning = true;
    public GameObject LevelWonPanel;
    public GameObject LevelLostPanel;

    public GameObject[] Objectives;
    public GameObject[] UIs;
    private ISMLevelDTO _dto;
    private bool _isPaused;

    private float levelTime;
    private float _timer;
    /// <summary>
    /// Set once the level is won or lost, so TimerEnded and EndGameAfterSeconds do not end it a
    /// second time.
    /// </summary>
    private bool _gameEnded;

    /// <summary>
    /// Kills still needed to win: the sum of all enemy amounts in the config, counted down by each
    /// AnimalKilled event.
    /// </summary>
    private int totalKills;

    private int amountBullets;
    public String AmountBullets;
    public String SoldierAmount;
    private int _soldierAmount;

    public String SharkAmount;
    private int _sharkAmount;

    public String F16Amount;
    private int _f16Amount;

    public GameObject PauseButton;
    public GameObject Controls;

    public bool IsSharkAttacking;
    public GameObject Blood;

    private TweenAlpha BloodTween;
    /// <summary>
    /// Becomes true each time SecondsBetweenAttack has accumulated and stays true until a hit
    /// consumes it; shark hits bypass it.
    /// </summary>
    private bool _canBeAttacked = false;

    public float SecondsBetweenAttack = 20;

    public override void Awake()
    {
        base.Awake();
        GeneralEventSystem.OnLevelFinishedLoadingWithConfigEvent += LevelLoaded;

        BloodTween = Blood.GetComponent<TweenAlpha>();
    }

    void HandleAdClosed(object sender, EventArgs args)
    {
        print("Loading next ad...");
    }

    void OnEnable()
    {
        GameEvents.OnAnimalKilled += SomethingKilled;
        GameEvents.OnSharkKilled += SharkKilled;
        GameEvents.OnGameLost += GameOver;
        GameEvents.OnSoldierKilled += SoldierKilled;
        GameEvents.OnF16Killed += F16Killed;
        GameEvents.OnPlayerWasHit += PlayerWasHit;
        totalKills = 0;
    }

    private void SharkKilled()
    {
        _sharkAmount--;
        SharkAmount = _sharkAmount.ToString();
    }

    private void SoldierKilled()
    {
        _soldierAmount--;
        SoldierAmount = _soldierAmount.ToString();
    }

    private void F16Killed()
    {
        _f16Amount--;
        F16Amount = _f16Amount.ToString();
    }

    private void SomethingKilled()
    {
        totalKills--;

        // With three sharks and two soldiers configured, totalKills starts at 5 and the fifth kill
        // event ends the level as won.
        if (totalKills <= 0)
        {
            PauseButton.SetActive(false);
            Controls.SetActive(false);
            _gameEnded = true;
            GameRunning = false;
            LevelWonPanel.SetActive(true);
            GameEvents.LevelWon();
        }
    }

    IEnumerator EndGameAfterSeconds(float secs)
    {
        yield return new WaitForSeconds(secs);

        if (!_gameEnded)
        {
            PauseButton.SetActive(false);
            Controls.SetActive(false);
            GameEvents.EndGame();
        }

    }

    public void LoadMapAfterWinning()
    {
        _dto.isLevelWon = true;
        GeneralEventSystem.Instance.LoadLevelWithConfig("Map", _dto);
    }

    private void LevelLoaded(ISceneDTO config)
    {
        _dto = (ISMLevelDTO)config;

        // levelNumber is 1-based: level 1 activates Objectives[0].
        Objectives[_dto.levelNumber - 1].SetActive(true);
        foreach (ISMLevelDTO.EnemyToKill enemyToKill in _dto.enemiesToKill)
        {
            if (enemyToKill.enemyId == Enemies.SHARK)
            {
                _sharkAmount = enemyToKill.amount;
                SharkAmount = _sharkAmount.ToString();
            }
            else if (enemyToKill.enemyId == Enemies.SOLDIER)
            {
                _soldierAmount = enemyToKill.amount;
                SoldierAmount = _soldierAmount.ToString();
            }
            else if (enemyToKill.enemyId == Enemies.F16)
            {
                _f16Amount = enemyToKill.amount;
                F16Amount = _f16Amount.ToString();
            }
           
            // Every entry adds to the total, including enemy ids not matched above.
            totalKills += enemyToKill.amount;
        }
        _timer = 0f;
        levelTime = _dto.time;
        amountBullets = _dto.bullets;
        AmountBullets = amountBullets.ToString();
        Timer.text = _dto.time.ToString();

        StartCoroutine(StartTimer());
    }

    private IEnumerator StartTimer()
    {
        float timeUntilNextAttack = 0;
        while (_timer < levelTime && GameRunning)
        {
            // Shows the remaining whole seconds, truncated: with time 60 and 0.7 s elapsed, the
            // label reads 59.
            int t = (int)(_dto.time - _timer);
            Timer.text = t.ToString();
            // Time.deltaTime is zero while Pause holds timeScale at 0, so neither the countdown
            // nor the attack window advances during a pause.
            _timer += Time.deltaTime;
            timeUntilNextAttack += Time.deltaTime;

            // With the default of 20 s, the window opens after every 20 s of play and stays open
            // until a hit uses it.
            if (timeUntilNextAttack >= SecondsBetweenAttack)
            {
                timeUntilNextAttack = 0;
                _canBeAttacked = true;
            }

            yield return new WaitForEndOfFrame();
        }

        // Reached on timeout or once GameRunning goes false after a win or loss. _gameEnded stops
        // a level that was already won or lost from ending again.
        Timer.text = string.Empty;
        _canBeAttacked = false;
        TimerEnded();
    }

    void OnDisable()
    {
        GeneralEventSystem.OnLevelFinishedLoadingWithConfigEvent -= LevelLoaded;
        GameEvents.OnAnimalKilled -= SomethingKilled;
        GameEvents.OnSharkKilled -= SharkKilled;
        GameEvents.OnGameLost -= GameOver;
        GameEvents.OnSoldierKilled -= SoldierKilled;
        GameEvents.OnF16Killed -= F16Killed;
        GameEvents.OnPlayerWasHit -= PlayerWasHit;
    }

    private void GameOver()
    {
        _gameEnded = true;
        GameRunning = false;
        LevelLostPanel.SetActive(true);
        PauseButton.SetActive(false);
        Controls.SetActive(false);
    }

    private void TimerEnded()
    {
        // Only a timeout that comes before any win or loss gets through, and the flag is set
        // before the events are raised.
        if (!_gameEnded)
        {
            _gameEnded = true;
            GameEvents.EndGame();
            GameEvents.GameLost();
        }
    }

    public void Pause()
    {
        // Each call flips the state, so the same button both pauses and resumes.
        _isPaused = !_isPaused;
        PauseButton.SetActive(!_isPaused);
        Controls.SetActive(!_isPaused);
        GameEvents.PauseGame(_isPaused);

        if (_isPaused)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;
    }

    void PlayerWasHit(bool isShark)
    {
        // A shark hit always counts. Other hits count only while the attack window is open, and
        // any accepted hit closes it.
        if(_canBeAttacked || isShark)
        {
            _canBeAttacked = false;
            Blood.SetActive(true);

            int n = NGUITools.RandomRange(1, 2);
            
            SoundManager.PlaySFX("hit" + n);

            BloodTween.ResetToBeginning();
            BloodTween.PlayForward();

            Handheld.Vibrate();
            // After three seconds the overlay is hidden and its alpha is reset to 0.8 for the next
            // tween.
            Invoke("TakeOutBlood", 3);
        }
    }

    public void TakeOutBlood()
    {
        Blood.GetComponent<UI2DSprite>().alpha = 0.8f;
        Blood.SetActive(false);
    }
}

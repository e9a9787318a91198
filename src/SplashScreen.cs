/*
 * Drives a loading screen: Start subscribes to level-loading events and optionally cycles random
 * phrases; progress updates show a whole-number percentage, and completion clears both texts,
 * reveals the continue button and ends the phrase loop.
 */
using UnityEngine;
using System;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	public GameObject ContinueButton;
	public string[] Phrases;
	public string StatusText = "Loading...";
	public string PercentageCompleted = "0%";
	public float SecondsUntilNextPhrase;
	public bool ChangePhrases;
	public bool ChangePercentage;
	private bool _levelLoaded;

	void Start () {
		GeneralEventSystem.OnLevelFinishedLoadingEvent += LevelIsReady;
		if (ChangePercentage) {
			GeneralEventSystem.OnLevelLoadingEvent += LevelIsLoading;
		}
		if (ChangePhrases) {
			StartCoroutine(ChangePhrasesEverySeconds(SecondsUntilNextPhrase));
		}
	}

	IEnumerator ChangePhrasesEverySeconds(float SecondsUntilNextPhrase){
		while (!_levelLoaded) {
			StatusText = Phrases[UnityEngine.Random.Range(0,Phrases.Length)];
			yield return new WaitForSeconds(SecondsUntilNextPhrase);
		}
		// Reached up to one wait after LevelIsReady sets the flag.
		StatusText = string.Empty;
	}

	void LevelIsLoading (float progress){
		// The cast truncates, so 42.9 shows as 42%.
		PercentageCompleted = string.Format ("{0}%", (int)progress);
	}

	void LevelIsReady (){
		ContinueButton.SetActive (true);
		StatusText = string.Empty;
		PercentageCompleted = string.Empty;
		_levelLoaded = true;
	}
	
	void Update () {
	
	}
}

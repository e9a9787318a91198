// Stand-in for the NGUI user-interface kit: a label's text, a sprite's alpha, the alpha tween and one random helper.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UI2DSprite : MonoBehaviour
{
	public float alpha = 1f;
}

public class TweenAlpha : MonoBehaviour
{
	public float from = 1f;
	public float to = 1f;
	public float duration = 1f;
	float _elapsed;
	bool _playing;

	public void ResetToBeginning()
	{
		_elapsed = 0;
		GetComponent<UI2DSprite>().alpha = from;
	}

	public void PlayForward() => _playing = true;

	void Update()
	{
		if (!_playing) return;
		_elapsed = Math.Min(_elapsed + Time.deltaTime, duration);
		GetComponent<UI2DSprite>().alpha = from + (to - from) * _elapsed / duration;
		_playing = _elapsed < duration;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		tween.from = go.GetComponent<UI2DSprite>().alpha;
		tween.to = alpha;
		tween.duration = duration;
		tween.ResetToBeginning();
		tween.PlayForward();
		return tween;
	}
}

public static class NGUITools
{
	public static int RandomRange(int min, int max) => UnityEngine.Random.Range(min, max + 1);
}

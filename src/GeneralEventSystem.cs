using UnityEngine;
using System;
using System.Collections;

public class GeneralEventSystem : Bigfoot.Singleton<GeneralEventSystem>
{
	public static event Action<float> OnLevelLoadingEvent;
	public static event Action OnLevelFinishedLoadingEvent;
	public static event Action<ISceneDTO> OnLevelFinishedLoadingWithConfigEvent;

	public void LoadLevelWithConfig(string level, ISceneDTO config)
	{
		StartCoroutine(LoadLevel(level, config));
	}

	IEnumerator LoadLevel(string level, ISceneDTO config)
	{
		AsyncOperation operation = Application.LoadLevelAsync(level);
		while (!operation.isDone)
		{
			OnLevelLoadingEvent?.Invoke(operation.progress * 100);
			yield return null;
		}
		OnLevelFinishedLoadingEvent?.Invoke();
		OnLevelFinishedLoadingWithConfigEvent?.Invoke(config);
	}
}

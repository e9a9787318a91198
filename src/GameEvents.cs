using System;

public static class GameEvents
{
	public static event Action OnAnimalKilled;
	public static event Action OnSharkKilled;
	public static event Action OnSoldierKilled;
	public static event Action OnF16Killed;
	public static event Action OnGameLost;
	public static event Action OnLevelWon;
	public static event Action OnEndGame;
	public static event Action OnPlayerShot;
	public static event Action<bool> OnPlayerWasHit;
	public static event Action<bool> OnPauseGame;

	public static void AnimalKilled() { OnAnimalKilled?.Invoke(); }
	public static void SharkKilled() { OnSharkKilled?.Invoke(); }
	public static void SoldierKilled() { OnSoldierKilled?.Invoke(); }
	public static void F16Killed() { OnF16Killed?.Invoke(); }
	public static void GameLost() { OnGameLost?.Invoke(); }
	public static void LevelWon() { OnLevelWon?.Invoke(); }
	public static void EndGame() { OnEndGame?.Invoke(); }
	public static void PlayerShot() { OnPlayerShot?.Invoke(); }
	public static void HitPlayer(bool isShark) { OnPlayerWasHit?.Invoke(isShark); }
	public static void PauseGame(bool isPaused) { OnPauseGame?.Invoke(isPaused); }
}

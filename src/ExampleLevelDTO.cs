using UnityEngine;

[System.Serializable]
public class ExampleLevelDTO : ISceneDTO {

	// Use this variables to store stuff that will be send to next Scene, or levelDone screen
	public int LevelNumber;
	public float Time;
	public int AmountToKill;
	/// <summary>
	/// Set at runtime after the level ends, so hidden from the Inspector.
	/// </summary>
	[HideInInspector]
	public bool IsLevelWon;
}

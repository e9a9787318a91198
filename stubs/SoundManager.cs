// Stand-in for the sound-manager plug-in: named groups of clips, and sounds "played" as printed lines (no audio device here).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SoundManager
{
	public static Dictionary<string, AudioClip[]> Groups = new Dictionary<string, AudioClip[]>();

	public static AudioClip LoadFromGroup(string group)
	{
		AudioClip[] clips = Groups[group];
		return clips[UnityEngine.Random.Range(0, clips.Length)];
	}

	public static void PlaySFX(GameObject target, AudioClip clip) => Console.WriteLine(target.name + " sounds " + clip.name);

	public static void PlaySFX(string clipName) => Console.WriteLine("Sound " + clipName);
}

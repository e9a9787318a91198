public static class Preferences
{
	public const string PREF_SOUND_ON = "SoundOn";
}

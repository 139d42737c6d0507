using dradevan.Tools;

/// <summary>
/// The game's sound effects. There is no audio device here, so a played effect is logged.
/// </summary>
public static class SoundManager
{
	public static void PlayerSoundEffect(Enum_SoundEffect effect)
	{
		Debug.Log("[Sound] " + effect);
	}
}

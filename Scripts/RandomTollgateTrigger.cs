/// <summary>
/// The random encounters of a map (its randomTollgateInfo zones). Waiting is on while an encounter
/// has been asked of the server and its battle has not started; a story does not start meanwhile.
/// </summary>
public class RandomTollgateTrigger
{
	public static bool Waiting = false;
}

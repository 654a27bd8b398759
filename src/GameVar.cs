/// <summary>
/// Aim controls: 1 mouse, 2 tilt, anything else touch.
/// </summary>
public class GameVar
{
	public static int GameControlles = 1;
}

/// <summary>
/// Whether the game runs in time attack; timer turns it on, the free play button off.
/// </summary>
public class timed {
	
	public static bool timeAttack;
}

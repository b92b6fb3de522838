/// <summary>
/// Purchase state that DeathPit_GamePlay checks. The store sells no boost, so nothing sets it.
/// </summary>
public class DeathPit_GameData
{
	public static bool IsBoostPurchased;
}

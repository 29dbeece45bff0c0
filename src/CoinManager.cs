/// <summary>
/// Manager holding the coin count; GiveCoins adds the amount exactly as given.
/// </summary>
public class CoinManager : ManagerInstance<CoinManager>
{
	public int coins;

	public void GiveCoins(int amount)
	{
		coins += amount;
	}
}

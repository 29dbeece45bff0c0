using System;

/// <summary>
/// The packs the player has to open and the costume items that the packs can hold.
/// </summary>
public class GiftManager : ManagerInstance<GiftManager>
{
	public int goldenGifts;

	public int regularGifts;

	public Item[] items;

	public void GiveGiftsGolden(int amount, string text)
	{
		goldenGifts += amount;
	}

	public void GiveGiftsRegular(int amount)
	{
		regularGifts += amount;
	}

	public int GetTotalAmountOfItems()
	{
		return items.Length;
	}

	/// <summary>
	/// The items still to be won: those that are locked.
	/// </summary>
	public int GetAvailableItems()
	{
		return Array.FindAll(items, item => !item.unlocked).Length;
	}

	[Serializable]
	public class Item
	{
		public bool unlocked;
	}
}

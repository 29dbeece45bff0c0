/*
 * Grants quest rewards by handing them to the gift and coin managers. The Quest and QuestDataItem
 * overloads resolve to the current step's reward array, which is passed one entry at a time to the
 * single-reward overload. That overload picks a manager by reward type and passes on the amount.
 */
using System;
using DG.Tweening;
using UnityEngine;

public static class QuestReward
{
	public static void GiveReward(QuestDataItem.Reward reward)
	{
		Debug.Log("Give reward " + reward.type);
		// A type value outside the three enum members matches no case and grants nothing.
		switch (reward.type)
		{
		case Type.PACK_GOLDEN:
			Debug.Log("Give golden");
			ManagerInstance<GiftManager>.script.GiveGiftsGolden(reward.amount, string.Empty);
			break;
		case Type.PACK_GREY:
			Debug.Log("Give Grey");
			ManagerInstance<GiftManager>.script.GiveGiftsRegular(reward.amount);
			break;
		case Type.COINS:
			Debug.Log("Give coins");
			ManagerInstance<CoinManager>.script.GiveCoins(reward.amount);
			break;
		}
	}

	public static void GiveReward(Quest item)
	{
		Debug.Log("QuestReward Quest Num Of Quests = " + item.data.GetCurrentStep().rewards.Length);
		GiveReward(item.data);
	}

	public static void GiveReward(QuestDataItem item)
	{
		// Rewards are read from whatever step GetCurrentStep returns at call time.
		GiveReward(item.GetCurrentStep().rewards);
	}

	public static void GiveReward(QuestDataItem.Reward[] rewards)
	{
		// Rewards are granted in array order, and an empty array grants nothing.
		for (int i = 0; i < rewards.Length; i++)
		{
			GiveReward(rewards[i]);
		}
	}

	public enum Type
	{
		PACK_GOLDEN,
		PACK_GREY,
		COINS
	}
}

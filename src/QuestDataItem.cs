/*
 * Serializable quest data, a list of reward steps; currentStep indexes steps and must stay within
 * its bounds.
 */
using System;

[Serializable]
public class QuestDataItem
{
	public Step[] steps;

	public int currentStep;

	public Step GetCurrentStep()
	{
		return steps[currentStep];
	}

	[Serializable]
	public class Step
	{
		public Reward[] rewards;
	}

	[Serializable]
	public class Reward
	{
		public QuestReward.Type type;

		public int amount;
	}
}

/*
 * xUnit makes a new instance of this class for each test, so the field initializer gives every
 * test a fresh scene. Its Awake calls replace each manager's static script and the ad system.
 * Statics outside the managers persist: Sparkle.woken keeps growing and AudioListener.pause is
 * never reset, so the tests compare counts and check the pause flag each time. Ad outcomes are
 * steered through the stub RewardedAd's cachingError, skip and showingError fields, and clicks use
 * the same message the engine sends.
 */
using System;
using ElsaRex.Ads;
using UnityEngine;
using Xunit;

// The managers, the main camera and the ad system are static, as in the engine: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	private readonly Program _scene = Program.BuildScene();
	private int _rewards, _actionsDone;

	/// <summary>
	/// Read anew on each use, since every BuildScene gives Ads a new AdSystem.
	/// </summary>
	private static RewardedAd Rewarded => ManagerNativeInstance<Ads, AdSystem>.native.rewarded;

	private void StartAdButton()
	{
		// Handlers are attached before Start, so they are in place whatever Start sets up.
		_scene.adButton.onAdViewed += () => _rewards++;
		_scene.adButton.onClickActionDone += () => _actionsDone++;
		_scene.Start();
	}

	private void Click() => _scene.adButton.gameObject.SendMessage("OnMouseUpAsButton");

	private void ClickWhileTheAdLoads(Action action)
	{
		StartAdButton();
		// The stub raises OnCachingCompleted from inside Cache, so action runs during the click
		// itself, after caching and before Show.
		Rewarded.OnCachingCompleted += action;
		Click();
	}

	private Transform IndicatorChild(string name) => _scene.indicator.transform.Find(name);

	private void AssertIndicatorAt(double x, double y)
	{
		Assert.Equal(x, _scene.indicator.transform.position.x, 4);
		Assert.Equal(y, _scene.indicator.transform.position.y, 4);
	}

	[Fact]
	public void ProductKeepsTheIdAndEmptiesNullTexts()
	{
		var product = new Product("coins", null, null, null);
		Assert.Equal(("coins", "", "", ""), (product.GetId(), product.GetTitle(), product.GetDescription(), product.GetPrice()));
	}

	[Fact]
	public void DateProviderPutsTodayInPlaceOfEveryPlaceholder()
	{
		int day = DateTime.Today.Day;
		_scene.date.text = "{day} and {day}";
		_scene.date.GetComponent<DateProvider>().useOrdinal = false;
		_scene.Start();
		Assert.Equal($"{day} and {day}", _scene.date.text);

		_scene.date.text = "the {day}";
		_scene.date.GetComponent<DateProvider>().useOrdinal = true;
		// Only the Date object is restarted here; on the 21st of a month, for example, the text
		// becomes "the 21st".
		_scene.date.gameObject.SendMessage("Start");
		Assert.Equal($"the {day}{StringUtils.GetOrdinal(day)}", _scene.date.text);
	}

	[Fact]
	public void OrdinalSuffixes()
	{
		Assert.Equal(new[] { "st", "nd", "rd", "th", "th", "th", "th", "st", "nd", "rd" },
			Array.ConvertAll(new[] { 1, 2, 3, 4, 11, 12, 13, 21, 22, 23 }, StringUtils.GetOrdinal));
	}

	[Fact]
	public void GlamourLandsInTheBoxTurnedByQuartersAndReusesInactiveInstances()
	{
		_scene.Start();
		// Centre (10, 20) with width 4 and height 2 limits x to 8–12 and y to 19–21, so width and
		// height are full extents.
		GlamourManager.script.AddGlamour(new Vector3(10f, 20f, 0f), 4f, 2f, _scene.glamourPrefab);
		Transform glamour = Sparkle.woken[^1];
		Assert.InRange(glamour.position.x, 8f, 12f);
		Assert.InRange(glamour.position.y, 19f, 21f);
		Assert.Equal(0f, glamour.rotation.eulerAngles.z % 90f);

		glamour.gameObject.SetActive(false);
		// An unchanged woken count after the next call shows the inactive instance was reused
		// rather than a new clone woken.
		int woken = Sparkle.woken.Count;
		GlamourManager.script.AddGlamour(new Vector3(0f, 0f, 0f), 0f, 0f, _scene.glamourPrefab);
		Assert.Equal((woken, true, 0f), (Sparkle.woken.Count, glamour.gameObject.activeSelf, glamour.position.x));
	}

	[Fact]
	public void WatchedAdRewardsOnceWhileSkippedAndFailedAdsDoNot()
	{
		StartAdButton();
		Click();
		Assert.Equal((1, 1, false), (_rewards, _actionsDone, AudioListener.pause));
		// Skipped and failed showings still count as an action done but give no reward.
		Rewarded.skip = true;
		Click();
		Assert.Equal((1, 2, false), (_rewards, _actionsDone, AudioListener.pause));
		Rewarded.showingError = AdData.Errors.ERROR_NO_FILL;
		Click();
		Assert.Equal((1, 3, false), (_rewards, _actionsDone, AudioListener.pause));
	}

	[Fact]
	public void FailedCachingShowsTheTranslatedAlertOnlyAfterAClick()
	{
		StartAdButton();
		Rewarded.skip = true;
		// Skipping on the first click also sets cachingError, so only the second click fails to
		// cache and should raise the alert.
		Rewarded.OnSkipped += () => Rewarded.cachingError = AdData.Errors.ERROR_NO_INTERNET;
		Click();
		Assert.False(_scene.alert.gameObject.activeSelf);
		Click();
		Assert.True(_scene.alert.gameObject.activeSelf);
		Assert.Equal(("Oh no!", false), (Program.TextOf(_scene.alert, "Title"), AudioListener.pause));
	}

	[Fact]
	public void SecondClickBeforeTheOutcomeRewardsOnce()
	{
		int clicks = 0;
		// The counter makes the nested click happen only during the first caching, before the
		// first ad's outcome.
		ClickWhileTheAdLoads(() => { if (clicks++ == 0) Click(); });
		Assert.Equal(1, _rewards);
	}

	[Fact]
	public void ButtonGoneInactiveDuringTheAdGivesNoReward()
	{
		ClickWhileTheAdLoads(() => _scene.adButton.gameObject.SetActive(false));
		Assert.Equal((0, false), (_rewards, AudioListener.pause));
	}

	[Fact]
	public void ButtonDestroyedDuringTheAdTurnsSoundOnAndNoLongerAnswers()
	{
		// The stub's Destroy sends OnDestroy at once, so the button's teardown runs before the ad
		// is shown.
		ClickWhileTheAdLoads(() => UnityEngine.Object.Destroy(_scene.adButton.gameObject));
		Assert.Equal((0, 0, false), (_rewards, _actionsDone, AudioListener.pause));
	}

	[Fact]
	public void QuestGrantsTheCurrentStepsRewardsEachToItsManager()
	{
		QuestReward.GiveReward(_scene.quest);
		// An empty reward array must change nothing, so the totals come from the current step
		// alone, without step one's 500 coins.
		QuestReward.GiveReward(new QuestDataItem.Reward[0]);
		GiftManager gifts = ManagerInstance<GiftManager>.script;
		Assert.Equal((1, 2, 50), (gifts.goldenGifts, gifts.regularGifts, ManagerInstance<CoinManager>.script.coins));
	}

	[Fact]
	public void IndicatorShowsTheCountAtTheBottomCentre()
	{
		_scene.Start();
		Assert.Null(IndicatorChild("FreeBanner"));
		Assert.Equal("2/5 Unlocked", Program.TextOf(_scene.indicator, "Text"));
		// The expected centre x matches the camera's x of 2.
		AssertIndicatorAt(2.0, -6.45);
	}

	[Fact]
	public void IndicatorWithAllCostumesKeepsTheBannerAtTheBottomLeft()
	{
		ManagerInstance<SettingsManager>.script.settings.allCostumesAvailable = true;
		_scene.Start();
		Assert.Null(IndicatorChild("Text"));
		Assert.NotNull(IndicatorChild("FreeBanner"));
		AssertIndicatorAt(0.5, -5.95);
	}

	[Fact]
	public void IndicatorWithoutStaticsManagerIsLeftAsItWas()
	{
		// Clearing the static script without destroying the manager makes HasInstance false; the
		// indicator is then expected to keep both children at the origin.
		ManagerInstance<StaticsManager>.script = null;
		_scene.Start();
		Assert.NotNull(IndicatorChild("Text"));
		Assert.NotNull(IndicatorChild("FreeBanner"));
		AssertIndicatorAt(0.0, 0.0);
	}
}

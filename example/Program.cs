/*
 * Builds one scene by hand, in the order the engine would wake it, then runs each job once from
 * Main. Each manager sets itself as its static script when AddComponent runs its Awake. That is
 * why the camera must be set up before StaticsManager, and why the tests can rebuild a scene and
 * reach it through those statics. Only objects made through Add are recorded in objects and
 * receive Start; the child labels, the FreeBanner and the glamour prefab get Awake only.
 */
using System;
using System.Collections.Generic;
using ElsaRex.Ads;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start does the engine's part: builds the scene, starts it, drives each job once and prints it.
/// </summary>
public class Program
{
	public readonly List<GameObject> objects = new List<GameObject>();
	public GameObject glamourPrefab;
	public Text date;
	public OldAdButton adButton;
	public OverlayAlert alert;
	public Quest quest;
	public UnlockedIndicator indicator;

	/// <summary>
	/// Builds the scene and wakes its objects; Start starts them.
	/// </summary>
	public static Program BuildScene()
	{
		var scene = new Program();
		// The main camera comes first: the StaticsManager reads it when it wakes.
		Camera.main = scene.Add("Main Camera").AddComponent<Camera>();
		Camera.main.transform.position = new Vector3(2f, 0f, -10f);
		// StaticsManager then gets halfScreenH 8 and halfScreenW 8 × 0.75 = 6.
		Camera.main.orthographicSize = 8f;
		Camera.main.aspect = 0.75f;

		GameObject managers = scene.Add("Managers");
		managers.AddComponent<StaticsManager>();
		managers.AddComponent<SettingsManager>();
		// Five items, the first two unlocked: GetTotalAmountOfItems gives 5 and GetAvailableItems,
		// which counts locked ones, gives 3; the indicator test expects "2/5 Unlocked".
		managers.AddComponent<GiftManager>().items = Array.ConvertAll(new[] { true, true, false, false, false }, unlocked => new GiftManager.Item { unlocked = unlocked });
		managers.AddComponent<CoinManager>();
		managers.AddComponent<PoolManager>();
		managers.AddComponent<SoundLibManager>().clips = new[] { new AudioClip { name = "clickNo" } };
		managers.AddComponent<AnalyticsManager>();
		managers.AddComponent<Ads>();
		GameObject alert = scene.Add("OverlayAlert");
		// OverlayAlert.SetTitle and SetContent find these Title and Content children by name, so
		// the names must match.
		Label(alert, "Title");
		Label(alert, "Content");
		alert.SetActive(false);
		scene.alert = alert.AddComponent<OverlayAlert>();
		// GetOverlay<T> searches this array by type, so the alert is found only because it is
		// listed here.
		managers.AddComponent<OverlayManager>().overlays = new MonoBehaviour[] { scene.alert };

		// Made without Add, so the prefab is never started, but its Sparkle still wakes and lists
		// the prefab's own transform in Sparkle.woken.
		scene.glamourPrefab = new GameObject("Glamour");
		scene.glamourPrefab.AddComponent<Sparkle>();
		scene.Add("GlamourManager").AddComponent<GlamourManager>().prefabGlamour = scene.glamourPrefab;

		GameObject date = scene.Add("Date");
		scene.date = date.AddComponent<Text>();
		scene.date.text = "Today is the {day}. See you on the {day}!";
		// Set after Awake has already run inside AddComponent but before Start; the tests expect
		// every {day} to be replaced then.
		date.AddComponent<DateProvider>().textToReplace = "{day}";

		scene.adButton = scene.Add("AdButton").AddComponent<OldAdButton>();
		scene.adButton.trackingId = "shop-coins";

		scene.quest = scene.Add("Quest").AddComponent<Quest>();
		// currentStep 1 selects the second step (one golden pack, two grey packs, 50 coins); the
		// first step's 500 coins are not given.
		scene.quest.data = new QuestDataItem { steps = new[] { Step((QuestReward.Type.COINS, 500)), Step((QuestReward.Type.PACK_GOLDEN, 1), (QuestReward.Type.PACK_GREY, 2), (QuestReward.Type.COINS, 50)) }, currentStep = 1 };

		GameObject indicator = scene.Add("UnlockedIndicator");
		Label(indicator, "Text");
		new GameObject("FreeBanner").transform.parent = indicator.transform;
		scene.indicator = indicator.AddComponent<UnlockedIndicator>();
		return scene;
	}

	public void Start()
	{
		// Objects start in the order they were added, and within each object its components start
		// in the order they were attached.
		objects.ForEach(obj => obj.SendMessage("Start"));
	}

	private GameObject Add(string name)
	{
		var obj = new GameObject(name);
		objects.Add(obj);
		return obj;
	}

	private static void Label(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.AddComponent<TextMesh>();
	}

	private static QuestDataItem.Step Step(params (QuestReward.Type type, int amount)[] rewards)
	{
		return new QuestDataItem.Step { rewards = Array.ConvertAll(rewards, reward => new QuestDataItem.Reward { type = reward.type, amount = reward.amount }) };
	}

	/// <summary>
	/// Find gives null when no child has that name, and GetComponent then throws, so the child must
	/// exist.
	/// </summary>
	public static string TextOf(Component parent, string child) => parent.transform.Find(child).GetComponent<TextMesh>().text;

	public static void Main()
	{
		Program scene = BuildScene();
		scene.Start();
		Console.WriteLine("Date: " + scene.date.text);

		for (int i = 0; i < 2; i++)
		{
			GlamourManager.script.AddGlamour(new Vector3(1f, 2f, 0f), 4f, 2f, scene.glamourPrefab);
			// Each clone appends itself to Sparkle.woken when it wakes, so the last entry is the
			// newest instance.
			Transform glamour = Sparkle.woken[^1];
			Console.WriteLine($"Glamour around (1, 2): at ({glamour.position.x:0.00}, {glamour.position.y:0.00}), turned {glamour.rotation.eulerAngles.z}");
		}

		scene.adButton.onAdViewed += () => ManagerInstance<CoinManager>.script.GiveCoins(10);
		scene.adButton.gameObject.SendMessage("OnMouseUpAsButton");
		Console.WriteLine($"Ad watched: coins {ManagerInstance<CoinManager>.script.coins}");
		// Every later Cache now fails with this error, so the second click is meant to end in the
		// alert printed below.
		ManagerNativeInstance<Ads, AdSystem>.native.rewarded.cachingError = AdData.Errors.ERROR_NO_INTERNET;
		scene.adButton.gameObject.SendMessage("OnMouseUpAsButton");
		Console.WriteLine($"Alert: {TextOf(scene.alert, "Title")} {TextOf(scene.alert, "Content")}");

		QuestReward.GiveReward(scene.quest);
		Console.WriteLine($"Quest: golden packs {ManagerInstance<GiftManager>.script.goldenGifts}, grey packs {ManagerInstance<GiftManager>.script.regularGifts}, coins {ManagerInstance<CoinManager>.script.coins}");

		Vector3 position = scene.indicator.transform.position;
		Console.WriteLine($"Indicator: {TextOf(scene.indicator, "Text")} at ({position.x}, {position.y})");
	}
}

// On the glamour prefab: each instance lists itself when it wakes, so that it can be found.
public class Sparkle : MonoBehaviour
{
	/// <summary>
	/// Static and never cleared, so it keeps growing across scenes; readers take the last entry or
	/// compare counts.
	/// </summary>
	public static readonly List<Transform> woken = new List<Transform>();

	private void Awake()
	{
		woken.Add(transform);
	}
}

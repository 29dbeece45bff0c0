/*
 * Spawns pooled objects at random spots around a point, snapped to quarter-turn rotations. Start
 * publishes the instance through the static field and keeps it across scene loads. AddGlamour
 * takes an object of the given prefab from PoolManager and sets its transform.
 */
using System;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

public class GlamourManager : MonoBehaviour
{
	public GameObject prefabGlamour;

	public GameObject prefabGlamour1;

	public GameObject prefabGlamourGoldText;

	public GameObject prefabGlamourHighscore;

	/// <summary>
	/// Set only in Start, so it stays null until that has run.
	/// </summary>
	public static GlamourManager script;

	private void Start()
	{
		script = this;
		DontDestroyOnLoad(gameObject);
	}

	public void AddGlamour(Vector3 pos, float areaW, float areaH, GameObject type)
	{
		GameObject glamour = ManagerInstance<PoolManager>.script.Get(type, false).gameObject;
		// Offset is uniform within an areaW by areaH box centred on pos, so areaW 2 gives x in
		// [-1, 1].
		glamour.transform.position = pos + new Vector3(UnityEngine.Random.Range(-areaW * 0.5f, areaW * 0.5f), UnityEngine.Random.Range(-areaH * 0.5f, areaH * 0.5f), 0f);
		// value*4 floored gives 0 to 3 quarter turns, or 4 (360°, the same as 0°) when value is
		// exactly 1.
		glamour.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, Mathf.Floor(UnityEngine.Random.value * 360f / 90f) * 90f));
	}
}

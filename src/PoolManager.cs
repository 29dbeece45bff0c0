/*
 * Keeps one list per prefab of every instance it has made. Get reuses the first inactive instance
 * in that list, or else instantiates and records a new one, then activates it. Deactivating an
 * instance returns it to the pool, and no instance is ever removed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out instances of prefabs, reusing those that have gone inactive.
/// </summary>
public class PoolManager : ManagerInstance<PoolManager>
{
	private readonly Dictionary<GameObject, List<GameObject>> _instances = new Dictionary<GameObject, List<GameObject>>();

	public Transform Get(GameObject prefab, bool flag)
	{
		if (!_instances.TryGetValue(prefab, out List<GameObject> instances))
		{
			instances = new List<GameObject>();
			_instances[prefab] = instances;
		}
		GameObject instance = instances.Find(item => !item.activeSelf);
		if (instance == null)
		{
			instance = Instantiate(prefab);
			instances.Add(instance);
		}
		instance.SetActive(true);
		return instance.transform;
	}
}

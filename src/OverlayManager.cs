/*
 * Holds the overlays: GetOverlay returns the first one of type T, or null, and AddOverlay only
 * activates the overlay, ignoring flag.
 */
using System;
using UnityEngine;

public class OverlayManager : ManagerInstance<OverlayManager>
{
	public MonoBehaviour[] overlays;

	public T GetOverlay<T>() where T : MonoBehaviour
	{
		return (T)Array.Find(overlays, overlay => overlay is T);
	}

	public void AddOverlay(MonoBehaviour overlay, bool flag)
	{
		overlay.gameObject.SetActive(true);
	}
}

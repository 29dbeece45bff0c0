using UnityEngine;

/// <summary>
/// Half the screen's width and height in world units, read off the main camera when it wakes.
/// </summary>
public class StaticsManager : ManagerInstance<StaticsManager>
{
	public float halfScreenW;

	public float halfScreenH;

	protected override void Awake()
	{
		base.Awake();
		halfScreenH = Camera.main.orthographicSize;
		halfScreenW = halfScreenH * Camera.main.aspect;
	}
}

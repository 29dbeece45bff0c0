using UnityEngine;

/// <summary>
/// Base of the game's managers: a manager is the static script from when it wakes until it is
/// destroyed.
/// </summary>
public class ManagerInstance<T> : MonoBehaviour where T : ManagerInstance<T>
{
	public static T script;

	public static bool HasInstance()
	{
		return script != null;
	}

	protected virtual void Awake()
	{
		script = (T)this;
	}

	protected virtual void OnDestroy()
	{
		if (script == this)
		{
			script = null;
		}
	}
}

/// <summary>
/// A manager that also creates its native system N when it wakes and hands it out as native.
/// </summary>
public class ManagerNativeInstance<T, N> : ManagerInstance<T> where T : ManagerNativeInstance<T, N> where N : new()
{
	public static N native;

	protected override void Awake()
	{
		base.Awake();
		native = new N();
	}
}

/// <summary>
/// Manager that forwards each event name to Unity Analytics as a custom event.
/// </summary>
public class AnalyticsManager : ManagerInstance<AnalyticsManager>
{
	public void TrackEvent(string eventName)
	{
		UnityEngine.Analytics.Analytics.CustomEvent(eventName);
	}
}

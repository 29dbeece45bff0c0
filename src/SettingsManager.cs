/*
 * Manager exposing one serializable settings object holding the all-costumes flag.
 */
using System;

public class SettingsManager : ManagerInstance<SettingsManager>
{
	public Settings settings = new Settings();

	[Serializable]
	public class Settings
	{
		public bool allCostumesAvailable;
	}
}

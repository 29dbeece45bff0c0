// A small stand-in for the I2 Localization plug-in: the game's terms and their texts come from the
// terms file that ships with the main code, src/Resources/I2Languages.csv, one "term,text" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		private static readonly Dictionary<string, string> Terms = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"))
			.Select(line => line.Split(',', 2))
			.ToDictionary(parts => parts[0], parts => parts[1]);

		public static string GetTermTranslation(string term)
		{
			return Terms.GetValueOrDefault(term);
		}
	}
}

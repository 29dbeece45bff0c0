public static class StringUtils
{
	/// <summary>
	/// The English ordinal suffix of a number: st, nd, rd or th; 11, 12 and 13 take th.
	/// </summary>
	public static string GetOrdinal(int number)
	{
		if (number % 100 >= 11 && number % 100 <= 13)
		{
			return "th";
		}
		switch (number % 10)
		{
		case 1:
			return "st";
		case 2:
			return "nd";
		case 3:
			return "rd";
		default:
			return "th";
		}
	}
}

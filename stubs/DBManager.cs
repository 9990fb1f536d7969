// Stand-in for the funds store of the in-app purchase library (SIS): funds per currency, kept for the run.
using System.Collections.Generic;

namespace SIS
{
	public class DBManager
	{
		static Dictionary<string, int> funds = new Dictionary<string, int>();

		public static void IncreaseFunds(string currency, int amount)
		{
			funds[currency] = GetFunds(currency) + amount;
		}

		public static int GetFunds(string currency)
		{
			int value;
			funds.TryGetValue(currency, out value);
			return value;
		}
	}
}

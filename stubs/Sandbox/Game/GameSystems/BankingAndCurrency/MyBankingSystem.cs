// Stand-in for the game's banking system: formats an amount of credits.
using System.Globalization;

namespace Sandbox.Game.GameSystems.BankingAndCurrency
{
	public class MyBankingSystem
	{
		public static string GetFormatedValue(long valueToFormat, bool addCurrencyShortName = true)
		{
			string value = valueToFormat.ToString("N0", CultureInfo.InvariantCulture);
			return addCurrencyShortName ? value + " credits" : value;
		}
	}
}

/*
 * Keeps the coin balance in PlayerPrefs under one key: CanAfford compares a price with it, and
 * Spend subtracts the price as given.
 */
using UnityEngine;

namespace Currency
{
	/// <summary>
	/// Holds the player's coins, saved in PlayerPrefs.
	/// </summary>
	public class CurrencyManager : MonoBehaviour
	{
		private const string PrefsCoins = "Currency.Coins";

		public static CurrencyManager Instance;

		private void Awake()
		{
			Instance = this;
		}

		public bool CanAfford(int price)
		{
			return PlayerPrefs.GetInt(PrefsCoins, 0) >= price;
		}

		public void Spend(int price)
		{
			PlayerPrefs.SetInt(PrefsCoins, PlayerPrefs.GetInt(PrefsCoins, 0) - price);
		}
	}
}

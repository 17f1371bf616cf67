// Stand-in of the Soomla store plug-in: an unpaid store. BuyItem never pays; a balance is only
// what a test's own call (GiveForTest) puts there. Not Soomla.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
	}

	public static class SoomlaStore
	{
		/// <summary>
		/// Does nothing, so no store event is ever raised here.
		/// </summary>
		public static void Initialize(IStoreAssets assets) { }
	}

	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static void BuyItem(string itemId) { Debug.Log("store: " + itemId + " not paid"); }
		public static int GetItemBalance(string itemId) { return balances.TryGetValue(itemId, out int n) ? n : 0; }
		public static void TakeItem(string itemId, int amount) { balances[itemId] = GetItemBalance(itemId) - amount; }

		// Only a test may give a balance: the store here never takes a payment.
		public static void GiveForTest(string itemId, int amount) { balances[itemId] = GetItemBalance(itemId) + amount; }
	}
}

namespace Soomla.Store.Example
{
	public class MuffinRushAssets : IStoreAssets
	{
	}
}
